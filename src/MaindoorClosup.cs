using SmartLocalization;
using UnityEngine;

/// <summary>
/// Enters the main hall with aClip once MainDoorOpened is set. Otherwise it says the door-locked
/// line and plays bClip, leaving the scene unchanged.
/// </summary>
public class MaindoorClosup : Interaction {
		public AudioClip aClip;
		public AudioClip bClip;

	public override void Interact(){
		if(GameManager.VarManager.GetBool ("MainDoorOpened")){
			GameManager.SceneSwitch(Scenes.MainHall);
         SoundManager.Instance.PlaySound(aClip, false);
      }
      else{
      	GameManager.PlaySpeech(LanguageManager.Instance.GetTextValue ("Loc.DoorLocked"),true);
         SoundManager.Instance.PlaySound(bClip, false);

      }
	}
}
