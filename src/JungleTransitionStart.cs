/*
 * On the first visit it moves every inventory item into newItems and empties items. On every visit
 * it hides the help button, inventory and HUD, saves TransitionSceneDone and switches to the Olson
 * bedroom dialogue scene after 3 seconds.
 */
using SmartLocalization;
using UnityEngine;
using DG.Tweening;

public class JungleTransitionStart : MonoBehaviour {
	// Use this for initialization
	void Start () {


		if(!GameManager.VarManager.GetBool ("TransitionSceneDone"))
		{
			foreach (var item in GameManager.inventory.items) {
				GameManager.inventory.newItems.Add (item);
			}

			// Clear runs after the loop, so items is not changed while it is being enumerated.
			GameManager.inventory.items.Clear ();
		}


		GameManager.TurnOffMenu (Menu.HelpButton, 0.2f);
		GameManager.TurnOffMenu (Menu.Inventory, 0.2f);
		GameManager.TurnOffMenu (Menu.HUD, 0);

		GameManager.VarManager.SetBool("TransitionSceneDone",true);
		
		Invoke ("OlsonGamePlay",3);
	}

	void OlsonGamePlay () {
		GameManager.SceneSwitch (Scenes.OlsonBedroomSceneDialogues);
	}
}
