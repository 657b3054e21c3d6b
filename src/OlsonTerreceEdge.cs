/*
 * Forwards the click to `j`, then plays the attached AudioSource unless the SFX preference is
 * "Off".
 */
using UnityEngine;
using UnityEngine.UI;
using SmartLocalization;
public class OlsonTerreceEdge : Interaction {
	public Interaction j;
	public override void Interact()
	{
		j.Interact ();
		if (PlayerPrefs.GetString ("SFX") != "Off")
			GetComponent<AudioSource> ().Play ();
	}
}
