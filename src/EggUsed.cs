/*
 * Puts the egg in the pot: shows the filling sprite, swaps the empty-pot hotspot for the fill-pot
 * one, uses up the Egg item, sets EggUsed, and plays the sound unless SFX is off.
 */
using UnityEngine;

public class EggUsed : Interaction 
{
	public override void Interact()
	{
		GameObject.FindGameObjectWithTag("PotFilling").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.FindGameObjectWithTag("HSemptyPot").layer = LayerMask.NameToLayer ("Ignore Raycast");
		GameObject.FindGameObjectWithTag("HSfillPot").layer = LayerMask.NameToLayer ("Default");
		
		GameManager.inventory.RemoveItem ("Egg");
		GameManager.VarManager.SetBool ("EggUsed", true);
		GameManager.GetInvItem ("Egg").used = true;
		
		if (PlayerPrefs.GetString ("SFX") != "Off")
			this.GetComponent<AudioSource> ().Play ();
	}
}
