/*
 * Records EdgeDoorOpened, which EdgeDoorDef reads later, then loads OlsonEdge with a sound.
 */
using UnityEngine;

public class EdgeDoor : Interaction
{
	public AudioClip aClip;

	public override void Interact()
	{

		GameManager.VarManager.SetBool("EdgeDoorOpened",true);
		
		GameManager.SceneSwitch ("OlsonEdge");
		
		SoundManager.Instance.PlaySound(aClip,false);

	}

}
