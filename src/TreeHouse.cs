/*
 * The first time, this sends the player to the WizardHouseSceneDialogues scene and sets
 * WizardHouseSceneDialoguesDone. After that it goes to WizardhouseExterior.
 */
using UnityEngine;

public class TreeHouse : Interaction {
	
    public override void Interact()
    {
		if (GameManager.VarManager.GetBool ("WizardHouseSceneDialoguesDone")) {
			GameManager.SceneSwitch ("WizardhouseExterior");
		} else {
			GameManager.SceneSwitch ("WizardHouseSceneDialogues");
			GameManager.VarManager.SetBool ("WizardHouseSceneDialoguesDone", true);
		}
		
	}

}
