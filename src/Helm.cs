/*
 * Places the helm. It shows the sprite tagged Helm and moves the object tagged HShelm onto Ignore
 * Raycast. It saves HelmDone, removes the item and plays sound unless SFX is Off.
 */
using UnityEngine;
using DG.Tweening;

public class Helm : Interaction {

	public override void Interact(){
		   
		GameObject.FindGameObjectWithTag("Helm").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.FindGameObjectWithTag("HShelm").layer = LayerMask.NameToLayer( "Ignore Raycast" );
		GameManager.VarManager.SetBool("HelmDone", true);
		GameManager.inventory.RemoveItem("Helm");
		GameManager.GetInvItem("Helm").used = true;
      if(PlayerPrefs.GetString("SFX") != "Off"){
		   GetComponent<AudioSource>().Play();
      }
   }

}
