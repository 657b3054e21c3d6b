using DG.Tweening;
using UnityEngine;

/// <summary>
/// Switches to the WizardLab scene by name string, not by Scenes value, then plays aClip.
/// </summary>
public class Lab : Interaction {

		public AudioClip aClip;

	public override void Interact(){
		GameManager.SceneSwitch( "WizardLab" );
      SoundManager.Instance.PlaySound(aClip, false);
   }
}
