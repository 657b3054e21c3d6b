/*
 * Switches to the DialPuzzleDrawer scene and plays the given clip once.
 */
using UnityEngine;

public class Drawer : Interaction
{
	public AudioClip clip;

	public override void Interact ()
	{
		GameManager.SceneSwitch ("DialPuzzleDrawer");
		SoundManager.Instance.PlaySound (clip,false);

	}

}
