/*
 * Opens the chest: shows its sprite, moves its hotspot to Ignore Raycast, records ChestDone, uses
 * up the ScarecrowChest item, and plays the attached sound unless SFX is off.
 */
using UnityEngine;

public class Chest : Interaction {

	public override void Interact () {
		GameObject.FindGameObjectWithTag ("Chest").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.FindGameObjectWithTag ("HSchest").layer = LayerMask.NameToLayer ("Ignore Raycast");

		GameManager.VarManager.SetBool ("ChestDone", true);

		GameManager.inventory.RemoveItem ("ScarecrowChest");
		GameManager.GetInvItem ("ScarecrowChest").used = true;
		
		if (PlayerPrefs.GetString ("SFX") != "Off")
			this.GetComponent<AudioSource> ().Play ();
	}
}
