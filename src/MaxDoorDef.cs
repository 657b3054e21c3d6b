using UnityEngine;
using DG.Tweening;
using SmartLocalization;

/// <summary>
/// Enters MaxHouseInt with aClip once MaxHouseOpened is set. Otherwise it says the door-locked line
/// and plays bClip, so the player stays in this scene.
/// </summary>
public class MaxDoorDef : Interaction {

	public AudioClip aClip;
	public AudioClip bClip;
	public override void Interact(){
		if(GameManager.VarManager.GetBool ("MaxHouseOpened")){
			GameManager.SceneSwitch(Scenes.MaxHouseInt);
         SoundManager.Instance.PlaySound(aClip, false);

      }
      else{
      	GameManager.PlaySpeech(LanguageManager.Instance.GetTextValue ("Loc.DoorLocked"),true);
         SoundManager.Instance.PlaySound(bClip, false);

      }
   }
}
