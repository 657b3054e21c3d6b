/*
 * Plays aClip and enters WizardHouseInterior once WizardHouseSceneDialoguesDone is set. The first
 * time, it goes to WizardHouseSceneDialogues instead and sets that flag, which TreeHouse also
 * reads.
 */
using UnityEngine;

public class WizardHouseDoor : Interaction
{
    public AudioClip aClip;
	public override void Interact ()
	{

		if (GameManager.VarManager.GetBool ("WizardHouseSceneDialoguesDone")) {
			GameManager.SceneSwitch ("WizardHouseInterior");
            SoundManager.Instance.PlaySound(aClip);
        } else {
			GameManager.SceneSwitch ("WizardHouseSceneDialogues");
            SoundManager.Instance.PlaySound(aClip);
            GameManager.VarManager.SetBool ("WizardHouseSceneDialoguesDone", true);
		}
	}
}
