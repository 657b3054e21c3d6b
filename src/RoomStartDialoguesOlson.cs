/*
 * Hides the gameplay menus on Awake like the other dialogue starters. Start empties the
 * inventory's item list each time the scene loads.
 */
using UnityEngine;
using UnityEngine.UI;
using SmartLocalization;

public class RoomStartDialoguesOlson : MonoBehaviour {

    public RoomStartDialoguesOlson()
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
        GameManager.inventory.items.Clear();
	}
	
}
