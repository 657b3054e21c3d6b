/*
 * Using the Lense on the symbols reveals them by tinting the renderer white, sets SymbolsDecoded
 * and switches off the hotspot and its collider. Any other item gets the localized
 * Loc.NeedDecodeSymbol line.
 */
using UnityEngine;
using UnityEngine.UI;
using SmartLocalization;

public class OnSymbols : Interaction {
	public SpriteRenderer symobols;
	public Hotspot symbols;
	public PuzzleActivator pa;
	public override void Interact()
	{
		switch (GameManager.currentItem.name) 
		{
		case "Lense":
                GameManager.inventory.RemoveItem ("Lense");
                symobols.color = Color.white;
                GameManager.VarManager.SetBool ("SymbolsDecoded", true);
			    symbols.TurnOff ();
			    symbols.GetComponent<BoxCollider2D> ().enabled = false;
                // Covers the case where the three jewels were placed before the lens; if they were
                // not, the jewel scripts open the puzzle later.
                if (GameManager.VarManager.GetBool ("AllJewelsPlaced"))
                {
                    GameManager.VarManager.SetBool("JewelPuzzleActivated", true);
                    pa.ActivatePuzzle();
                }
			break;
		default:
			GameManager.PlaySpeech (LanguageManager.Instance.GetTextValue("Loc.NeedDecodeSymbol"), true);
			break;
		}
	}

}
