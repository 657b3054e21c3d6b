/*
 * Interaction that records that the dagger was used on the sack, sets HintItr to 2 and plays
 * _clip.
 */
#region Imports
using UnityEngine;

using TelmeRix;
#endregion

[System.Serializable]
public class SackDagger : Interaction {
	public AudioClip _clip;

	public override void Interact()
	{
		GameManager.VarManager.SetBool ("DaggerUsedOnSack", true);
		GameManager.VarManager.SetInt ("HintItr", 2);

		SoundManager.Instance.PlaySound (_clip, false);
	}
}
