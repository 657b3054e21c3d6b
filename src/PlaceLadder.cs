using UnityEngine;
using UnityEngine.UI;
using SmartLocalization;
public class PlaceLadder : Interaction {
	public SpriteRenderer Ladder, ladderLaying;
	public Hotspot Hs;
	
	public override void Interact ()
	{
			GameManager.VarManager.SetBool ("TrapdoorLadderPlaced", true);
			GameManager.EnableSpriteWithTween (Ladder, 0.25f);
			Hs.TurnOff ();
			GameManager.GetInvItem ("Ladder").used = true;
		// GetString returns an empty string when SFX was never saved, so the sound plays by
		// default.
		if (PlayerPrefs.GetString ("SFX") != "Off")
			GetComponent<AudioSource> ().Play ();
	}
}
