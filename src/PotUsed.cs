/*
 * Puts the pot on the campfire and removes Pot from the inventory. The campfire hotspot moves to
 * Ignore Raycast so clicks pass through it, while the empty-pot hotspot moves to Default so it can
 * be clicked. The fire sprite is then shown.
 */
using UnityEngine;
using UnityEngine.UI;
using SmartLocalization;
public class PotUsed : Interaction {

    public override void Interact()
    {
        GameManager.inventory.RemoveItem("Pot");
        // Each tag must match an active object in the scene, or the lookup returns null and the
        // chain throws.
        GameObject.FindGameObjectWithTag("HScamfireOn").layer = LayerMask.NameToLayer("Ignore Raycast");
        GameObject.FindGameObjectWithTag("HSemptyPot").layer = LayerMask.NameToLayer("Default");
        GameObject.FindGameObjectWithTag("PotOnFire").GetComponent<SpriteRenderer>().enabled = true;
        GameManager.VarManager.SetBool("PotUsed", true);
		if (PlayerPrefs.GetString ("SFX") != "Off")
			GetComponent<AudioSource> ().Play ();
		
    }
}
