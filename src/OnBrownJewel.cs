/*
 * Handles an item used on the brown jewel's slot, where only BrownJewel has an effect. That jewel
 * leaves the inventory and shows in the slot, the slot's hotspot and collider switch off, and a
 * check runs that may unlock the puzzle.
 */
using UnityEngine;
using UnityEngine.UI;
using SmartLocalization;

public class OnBrownJewel : Interaction {
	public SpriteRenderer jewlPlacement;
	public Sprite jewelSprite;
	public Hotspot hs;
	public PuzzleActivator pa;
    public AudioClip clip;
	public override void Interact()
	{
		switch (GameManager.currentItem.name) 
		{
		case "BrownJewel":
                GameManager.inventory.RemoveItem ("BrownJewel");
                GameManager.VarManager.SetBool ("BrownJewelPlaced", true);
			    jewlPlacement.sprite = jewelSprite;
			    // Hides the slot's first child renderer, so that child must exist and carry a
			    // SpriteRenderer.
			    jewlPlacement.transform.GetChild (0).GetComponent<SpriteRenderer> ().enabled = false;
			    hs.TurnOff ();
                SoundManager.Instance.PlaySound(clip, false);
                // Turning off the collider as well stops further clicks reaching the filled slot.
                hs.GetComponent<BoxCollider2D> ().enabled = false;
			    CheckJewelPlaced ();
			break;
		case "PurpleJewel": 
			break;
		case "PinkJewel": 
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// AllJewelsPlaced is set once the Pink, Brown and Purple flags are all true. The puzzle opens
	/// here only if SymbolsDecoded is also set; otherwise OnSymbols opens it when the lens is used
	/// later.
	/// </summary>
	void CheckJewelPlaced() 
	{
		if (GameManager.VarManager.GetBool ("PinkJewelPlaced") && GameManager.VarManager.GetBool("BrownJewelPlaced") && GameManager.VarManager.GetBool("PurpleJewelPlaced"))
        {
            GameManager.VarManager.SetBool("AllJewelsPlaced", true);
            if (GameManager.VarManager.GetBool ("SymbolsDecoded"))
            {
                GameManager.VarManager.SetBool("JewelPuzzleActivated", true);
                // Resets the hint cycle: hint on, HintItr back to 0 and the Hint flag cleared.
                HintSystem.hint = true;
                GameManager.VarManager.SetInt("HintItr", 0);
                GameManager.VarManager.SetBool("Hint", false);
                pa.ActivatePuzzle();
            }
		}
	}

}
