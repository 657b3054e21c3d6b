/*
 * With the trapdoor ladder placed, tears the ceiling cloth: swaps the whole cloth sprite for the
 * torn one, shows the lid, makes the lid hotspot clickable and the attic one not, and resets hint
 * progress.
 */
using UnityEngine;
using SmartLocalization;

public class CielingCloth : Interaction 
{
	public override void Interact()
	{
		// Without the ladder the player only hears a localized line, and no flags or sprites
		// change.
		if (!GameManager.VarManager.GetBool ("TrapdoorLadderPlaced")) {
			GameManager.PlaySpeech (LanguageManager.Instance.GetTextValue ("Loc.CantUp"),true);
			return;
		}

		GameManager.VarManager.SetBool ("DaggerUsedOnCloth",true);
		HintSystem.hint = true;

		GameManager.VarManager.SetBool("Hint",false);
		GameManager.VarManager.SetInt("HintItr",0);

		GameObject.FindGameObjectWithTag("TornCloth").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.FindGameObjectWithTag("CompleteCloth").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.FindGameObjectWithTag("HSlid").layer = LayerMask.NameToLayer("Default");
		GameObject.FindGameObjectWithTag("HSattic").layer = LayerMask.NameToLayer("Ignore Raycast");
		GameObject.FindGameObjectWithTag("CielingLid").GetComponent<SpriteRenderer>().enabled = true;

		if(PlayerPrefs.GetString("SFX") != "Off")
			this.GetComponent<AudioSource>().Play();
	}
}
