/*
 * Closes the daya: makes the open hotspot clickable again, hides the closed and close hotspots
 * from raycasts, sets CloseTheDaya and SpiderReadyDone, and plays the sound unless SFX is off.
 */
using UnityEngine;

public class CloseTheDaya : Interaction 
{
	public override void Interact()
	{
		GameObject.FindGameObjectWithTag("HSopenTheDaya").layer = LayerMask.NameToLayer("Default");
		GameObject.FindGameObjectWithTag("HSdayaClosed").layer = LayerMask.NameToLayer("Ignore Raycast");
		GameObject.FindGameObjectWithTag("HScloseTheDaya").layer = LayerMask.NameToLayer("Ignore Raycast");

		GameManager.VarManager.SetBool ("CloseTheDaya",true);
		GameManager.VarManager.SetBool("SpiderReadyDone",true);

		if(PlayerPrefs.GetString("SFX") != "Off")
			this.GetComponent<AudioSource>().Play();
	}
}
