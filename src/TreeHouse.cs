using UnityEngine;

public class TreeHouse : Interaction {
	
    /// <summary>
    /// Picks between the exterior scene and the dialogue scene by a stored bool.
    /// </summary>
    public override void Interact()
    {
		if (GameManager.VarManager.GetBool (string.Empty)) {
			GameManager.SceneSwitch ("WizardhouseExterior");
		} else {
			GameManager.SceneSwitch ("WizardHouseSceneDialogues");
		}
		
	}

}
