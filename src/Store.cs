/*
 * Switches to the Store scene and plays _clip when used.
 */
using UnityEngine;

public class Store : Interaction {	

	public AudioClip _clip;

	public override void Interact(){		
		GameManager.SceneSwitch("Store");


		SoundManager.Instance.PlaySound (_clip);

	}
}
