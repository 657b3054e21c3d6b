/*
 * Switches to the ChestPuzzle scene and plays the given clip once.
 */
using UnityEngine;

public class ChestInteraction : Interaction {

	public AudioClip clip;

	public override void Interact ()
	{
		GameManager.SceneSwitch ("ChestPuzzle");
		SoundManager.Instance.PlaySound (clip,false);

	}

}
