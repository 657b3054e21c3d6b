/*
 * Turns the second well handle. It shows the rope and filled bucket sprites, hides the empty
 * bucket and WellRope2, makes the filled bucket hotspot clickable and the second handle's hotspot
 * not, records Handle2Used and plays its sound unless SFX is Off. It checks no flag, because its
 * hotspot is moved to the Default layer by WellHandle1.
 */
using UnityEngine;

public class WellHandle2 : Interaction
{
	
	public override void Interact(){
		
		GameObject.FindGameObjectWithTag("WellRope").GetComponent<SpriteRenderer>().enabled = true;

        GameObject.FindGameObjectWithTag("BucketFilledWithRope").GetComponent<SpriteRenderer>().enabled = true;

        GameObject.FindGameObjectWithTag("BucketEmptyWithRope").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.FindGameObjectWithTag("WellRope2").GetComponent<SpriteRenderer>().enabled = false;

        GameObject.FindGameObjectWithTag("HSbucketFilled").layer = LayerMask.NameToLayer("Default");

		GameObject.FindGameObjectWithTag("HSwellHandle2").layer = LayerMask.NameToLayer("Ignore Raycast");
		
		GameManager.VarManager.SetBool("Handle2Used", true);

		if (PlayerPrefs.GetString("SFX") != "Off")			
           GetComponent<AudioSource>().Play();
	}
}
