/*
 * Switches to the HallWay scene and plays _clip when used.
 */
using UnityEngine;

public class Stairs : Interaction {	

	public AudioClip _clip;

	public override void Interact(){		
		GameManager.SceneSwitch("HallWay");

		SoundManager.Instance.PlaySound (_clip);

	}
	
}
