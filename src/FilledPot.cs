/*
 * Picking up the filled pot sets PotPicked, hides both pot sprites, adds FilledPot to the
 * inventory and stops the fill hotspot from receiving raycasts.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class FilledPot : Interaction {

    
	public override void Interact()
    {

        GameManager.VarManager.SetBool("PotPicked", true);
        GameObject.FindGameObjectWithTag("PotFilling").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.FindGameObjectWithTag("PotOnFire").GetComponent<SpriteRenderer>().enabled = false;
        GameManager.inventory.AddItem("FilledPot");
        GameObject.FindGameObjectWithTag("HSfillPot").layer = LayerMask.NameToLayer("Ignore Raycast");
        // Sound plays unless SFX is set to Off.
        if (PlayerPrefs.GetString("SFX") != "Off")
        {
            GetComponent<AudioSource>().Play();
        }
    }
}
