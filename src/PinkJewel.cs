/*
 * Marks the pink jewel as set on the puzzle, turns its hotspot off and plays aclip.
 */
using UnityEngine;
using UnityEngine.UI;
using SmartLocalization;

public class PinkJewel : Interaction {
	public Hotspot HSjewelPink;
    public AudioClip aclip;
	public override void Interact ()
	{
		GameManager.VarManager.SetBool ("PinkJewelPlacedOnPuzzle", true);
		HSjewelPink.TurnOff ();
        SoundManager.Instance.PlaySound(aclip, false);
	}
}
