/*
 * Clears the gameplay menus on Awake like the other dialogue-scene starters. On Start, it moves
 * the inventory's newItems into items the first time.
 */
using UnityEngine;
using UnityEngine.UI;
using SmartLocalization;

public class RoomStartDialoguesJungle : MonoBehaviour {

    public RoomStartDialoguesJungle()
    {
     
    }
    void Awake()
    {
        GameManager.TurnOffMenu("Inventory", 0f);
        GameManager.TurnOffMenu("HelpButton", 0.25f);
        GameManager.TurnOffMenu("HUD", 0f);
    }

    // Use this for initialization
    void Start () {
		// The flag guards the copy: it is set right after, so later loads of this scene add
		// nothing and items are not duplicated.
		if(!GameManager.VarManager.GetBool("JungleSceneDialoguesDone"))
        {
            foreach (Item it in GameManager.inventory.newItems)
            {
                GameManager.inventory.items.Add(it);
            }
        }
        GameManager.VarManager.SetBool("JungleSceneDialoguesDone", true);
	}
	
}
