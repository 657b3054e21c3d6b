/*
 * Marks the purple jewel as set on the puzzle, turns its hotspot off and plays aClip.
 */
using UnityEngine;
using UnityEngine.UI;
using SmartLocalization;

public class PurpleJewel : Interaction {
	public Hotspot HSjewelPurple;
    public AudioClip aClip;
    public override void Interact()
	{
		GameManager.VarManager.SetBool ("PurpleJewelPlacedOnPuzzle", true);
		HSjewelPurple.TurnOff ();
        SoundManager.Instance.PlaySound(aClip, false);
    }
}
