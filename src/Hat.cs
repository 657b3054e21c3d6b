/*
 * Places the hat. It shows the sprite tagged Hat and moves the object tagged HShat onto Ignore
 * Raycast so raycasts skip it. It saves HatDone and marks the inventory item used.
 */
using UnityEngine;
using DG.Tweening;

public class Hat : Interaction {

	public override void Interact(){
		
		GameObject.FindGameObjectWithTag("Hat").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.FindGameObjectWithTag("HShat").layer = LayerMask.NameToLayer( "Ignore Raycast" );
		GameManager.VarManager.SetBool("HatDone", true);
		GameManager.inventory.RemoveItem("Hat");
		GameManager.GetInvItem("Hat").used = true;
      if(PlayerPrefs.GetString("SFX") != "Off"){
		   GetComponent<AudioSource>().Play();
      }
   }

}
