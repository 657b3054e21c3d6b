/*
 * Opens the ceiling lid by setting LidOpened, hiding the CielingLid sprite and marking the Roller
 * item used. It then plays the attached sound unless SFX is "Off".
 */
using UnityEngine;
using UnityEngine.UI;
using SmartLocalization;
public class Roller : Interaction {
	public override void Interact ()
	{
		GameManager.VarManager.SetBool ("LidOpened", true);
		GameObject.FindGameObjectWithTag ("CielingLid").GetComponent<SpriteRenderer> ().enabled = false;
		GameManager.GetInvItem ("Roller").used = true;
		if (PlayerPrefs.GetString ("SFX") != "Off")
			GetComponent<AudioSource> ().Play ();
	}	
}
