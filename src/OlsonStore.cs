/*
 * Switches to the OlsonStore scene, then plays aClip through SoundManager.
 */
using UnityEngine;
using UnityEngine.UI;
using SmartLocalization;
public class OlsonStore : Interaction {
	public AudioClip aClip;
	public override void Interact ()
	{
		GameManager.SceneSwitch ("OlsonStore");
        SoundManager.Instance.PlaySound(aClip, false);

	}
}
