/*
 * Switches to the kitchen scene and plays clip through SoundManager.
 */
using UnityEngine;

public class Kitchen : Interaction {

	public AudioClip clip;

	public override void Interact(){
		GameManager.SceneSwitch(Scenes.Kitchen);
      SoundManager.Instance.PlaySound(clip, false);
   }

}
