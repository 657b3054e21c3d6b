/*
 * The door never opens: each use speaks a localized refusal and plays the clip.
 */
using UnityEngine;
using SmartLocalization;

public class EdgeDoorLinwood : Interaction {
	
	public AudioClip _clip;


	public override void Interact()
	{

		GameManager.PlaySpeech (LanguageManager.Instance.GetTextValue ("Loc.CantOpen"),true);

		SoundManager.Instance.PlaySound (_clip,false);
	}

}
