/*
 * Places the brown jewel on the puzzle: turns off its hotspot, sets the placed flag and plays a
 * sound.
 */
using UnityEngine;

public class BrownJewel : Interaction
{
    public Hotspot HSjewelBrown;
    public AudioClip aClip;

    public override void Interact()
    {
        HSjewelBrown.TurnOff();
        GameManager.VarManager.SetBool("BrownJewelPlacedOnPuzzle", true);
        SoundManager.Instance.PlaySound(aClip, false);
    }
}
