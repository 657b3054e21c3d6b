using UnityEngine;
using DG.Tweening;
using SmartLocalization;

/// <summary>
/// Switches to the jungle way scene and plays aClip through SoundManager.
/// </summary>
public class JungleWay : Interaction
{
	public AudioClip aClip;
	public override void Interact ()
	{
		// switch scene to jungle way
		GameManager.SceneSwitch (Scenes.JungleWay);
		SoundManager.Instance.PlaySound (aClip, false);
	}	
}
