using UnityEngine;
using DG.Tweening;

/// <summary>
/// Shows the key and its collider, then turns off the keyhole hotspot.
/// </summary>
public class KeyHole : Interaction {

	//Sprite of the key and its collider to be set true
	public GameObject upperRoomkey;
	//the hotspot which needs to be set turned off
	public Hotspot HSkeyhole;

	public AudioClip _clip;


	public override void Interact(){
		
		// The flag is set first, so KeyHoleDef stops showing the missing-key line.
		GameManager.VarManager.SetBool("KeyHoleKeyDone",true);
		upperRoomkey.GetComponent<SpriteRenderer>().enabled = true;
		upperRoomkey.GetComponent<CircleCollider2D>().enabled = true;
		HSkeyhole.TurnOff(); 

		SoundManager.Instance.PlaySound(_clip, false);

   }

}
