using SmartLocalization;
using UnityEngine;
using DG.Tweening;

public class JewelDefaultInt : Interaction
{

	public SpriteRenderer s_jewel;
	public Transform rotator;

	/// <summary>
	/// Hands back the jewel now in the holder, worked out from its tint colour.
	/// </summary>
	public override void Interact ()
	{

		// checking which jewel is present in jewel holder and picking it respectively
		if (GameManager.VarManager.GetBool ("JewelFixed")) {
			
			// Each channel is snapped to 0.01 before the compare; pink is r=1, g=0, b=1.
			if (MathC.SnapRound (s_jewel.color.r, 0.01f) == 1 && MathC.SnapRound (s_jewel.color.g, 0.01f) == 0 && MathC.SnapRound (s_jewel.color.b, 0.01f) == 1) {
				if (GameManager.VarManager.GetBool ("PinkJewelPicked")) {
					// Each colour can be taken only once; a second try only plays a line.
					GameManager.PlaySpeech (LanguageManager.Instance.GetTextValue ("Loc.AlreadyPinkJewelPicked"), true);

				} else {
					//adding pink jewel
					GameManager.inventory.AddItem ("PinkJewel");

					//removing the current present jewel
					GameManager.DisableSpriteWithTween (s_jewel, 0.25f);
					// The sprite is disabled at once, so the fade-out tween above is not visible.
					s_jewel.enabled = false;
					GameManager.VarManager.SetBool ("JewelFixed", false);
					//resetting the jewel's rotation
					rotator.rotation = Quaternion.identity;
					GameManager.VarManager.SetBool ("PinkJewelPicked", true);
					 
				}
			}
			// Purple is r=0.5, g=0, b=1. These are separate ifs, but JewelFixed turned false above
			// does not stop this check.
			if (MathC.SnapRound (s_jewel.color.r, 0.01f) == 0.5f && MathC.SnapRound (s_jewel.color.g, 0.01f) == 0 && MathC.SnapRound (s_jewel.color.b, 0.01f) == 1) {
				if (GameManager.VarManager.GetBool ("PurpleJewelPicked")) {
					GameManager.PlaySpeech (LanguageManager.Instance.GetTextValue ("Loc.AlreadyPurpleJewelPicked"), true);
				} else {
					//adding purple jewel
					GameManager.inventory.AddItem ("PurpleJewel");
					//removing the current present jewel
					GameManager.DisableSpriteWithTween (s_jewel, 0.25f);
					s_jewel.enabled = false;
					GameManager.VarManager.SetBool ("JewelFixed", false);
					//resetting the jewel's rotation
					rotator.rotation = Quaternion.identity;
					GameManager.VarManager.SetBool ("PurpleJewelPicked", true);
				}

			}

			// Brown is r=1, g=0.5, b=0; any other tint matches none and nothing happens.
			if (MathC.SnapRound (s_jewel.color.r, 0.01f) == 1 && MathC.SnapRound (s_jewel.color.g, 0.01f) == 0.5f && MathC.SnapRound (s_jewel.color.b, 0.01f) == 0) {
				if (GameManager.VarManager.GetBool ("BrownJewelPicked")) {
					GameManager.PlaySpeech (LanguageManager.Instance.GetTextValue ("Loc.AlreadyBrownJewelPicked"), true);
				} else {
					//adding brown jewel
					GameManager.inventory.AddItem ("BrownJewel");
					//removing the current present jewel
					GameManager.DisableSpriteWithTween (s_jewel, 0.25f);
					s_jewel.enabled = false;
					GameManager.VarManager.SetBool ("JewelFixed", false);
					//resetting the jewel's rotation
					rotator.rotation = Quaternion.identity;
					GameManager.VarManager.SetBool ("BrownJewelPicked", true);
				}
			}

		}
	}
}
