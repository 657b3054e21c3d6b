using DG.Tweening;
using UnityEngine;

/// <summary>
/// Switches to the MaxHouse scene and plays aClip through SoundManager.
/// </summary>
public class MaxHouseFar : Interaction {
		
	public AudioClip aClip;

	public override void Interact(){
		GameManager.SceneSwitch(Scenes.MaxHouse);
      SoundManager.Instance.PlaySound(aClip, false);
   
   }
}
