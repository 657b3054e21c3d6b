/*
 * After EdgeDoorOpened is set, the door leads to OlsonEdge with aClip. Until then it speaks a
 * localized locked line and plays bClip.
 */
using UnityEngine;
using SmartLocalization;

public class EdgeDoorDef : Interaction {

	public AudioClip aClip,bClip;

	public override void Interact()
	{

		if(GameManager.VarManager.GetBool("EdgeDoorOpened"))
		{

			GameManager.SceneSwitch ("OlsonEdge");

			SoundManager.Instance.PlaySound(aClip,false);

		} else{

			GameManager.PlaySpeech(LanguageManager.Instance.GetTextValue("Loc.DoorLocked"),true);

			SoundManager.Instance.PlaySound(bClip,false);
		}

	}

}
