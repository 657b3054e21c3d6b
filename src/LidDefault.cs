using SmartLocalization;
using UnityEngine;

/// <summary>
/// Enters the attic once LidOpened is set. Otherwise it says the no-way line and plays the attached
/// AudioSource unless SFX is Off.
/// </summary>
public class LidDefault : Interaction {

	public override void Interact(){

		if(GameManager.VarManager.GetBool ("LidOpened")){
			GameManager.SceneSwitch(Scenes.Attic);
      }
      else{
      	GameManager.PlaySpeech(LanguageManager.Instance.GetTextValue ("Loc.NoWay"),true);
         if(PlayerPrefs.GetString("SFX") != "Off"){
		      GetComponent<AudioSource>().Play();
         }
      }
   }
}
