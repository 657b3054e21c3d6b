/*
 * Turns on the campfire closeup hotspot, sets WoodPicked and plays _clip.
 */
using UnityEngine;

public class WoodPicked : Interaction {
	public Hotspot HScampfireCloseup;
	public AudioClip _clip;

    public override void Interact()
    {
		HScampfireCloseup.TurnOn ();
		GameManager.VarManager.SetBool ("WoodPicked", true);

		SoundManager.Instance.PlaySound (_clip);
	}
}
