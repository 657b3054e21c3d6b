/*
 * Using the fired wood sets FirewoodUsed, removes FiredWood from the inventory, marks it used and
 * plays a sound unless SFX is Off.
 */
using UnityEngine;

public class FirewoodUsed : Interaction {
	
	public override void Interact()
	{
        
		GameManager.VarManager.SetBool ("FirewoodUsed", true);
		GameManager.inventory.RemoveItem("FiredWood");
        GameManager.GetInvItem("FiredWood").used = true;

        if (PlayerPrefs.GetString("SFX") != "Off")
        {
            GetComponent<AudioSource>().Play();
        }
    }
}
