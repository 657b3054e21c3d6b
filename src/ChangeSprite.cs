/*
 * Interaction that swaps go's SpriteRenderer sprite to spr, and does nothing if either one is
 * unset.
 */
using UnityEngine;

using TelmeRix;

[System.Serializable]
public class ChangeSprite : Interaction {
	public GameObject go;
	public Sprite spr;

	public override void Interact()
	{
		if(go!=null && spr!=null){
			go.GetComponent<SpriteRenderer>().sprite = spr;
		}
	}

	void Update () {
		
	}
}
