using DG.Tweening;
using SmartLocalization;
using UnityEngine;

/// <summary>
/// Uses the main door key. It saves MainDoorOpened, removes the key from the inventory, switches to
/// the main hall, plays the clip and sets HintItr to 1.
/// </summary>
public class MainDoorItemInt : Interaction {

	public AudioClip _clip;
	public override void Interact(){
		
      GameManager.VarManager.SetBool("MainDoorOpened",true);
		

		GameManager.inventory.RemoveItem("MaindoorKey");

        GameManager.SceneSwitch(Scenes.MainHall);
        SoundManager.Instance.PlaySound(_clip, false);
	    	GameManager.VarManager.SetInt ("HintItr", 1);
	}
}
