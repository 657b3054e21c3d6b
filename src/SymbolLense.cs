/*
 * Applies the lens to the symbols. It records LenseUsedOnSymbols, turns off the symbols hotspot,
 * shows the colour font in place of the black one, removes Lense from the inventory and marks that
 * item used.
 */
using UnityEngine;

public class SymbolLense : Interaction {
    public Hotspot HSsymbols;
    public SpriteRenderer colorFont;
    public SpriteRenderer blackFont;

    public override void Interact()
    {
        GameManager.VarManager.SetBool("LenseUsedOnSymbols", true);
        HSsymbols.TurnOff();
        colorFont.enabled = true;
        blackFont.enabled = false;
        GameManager.inventory.RemoveItem("Lense");
		GameManager.GetInvItem ("Lense").used = true;
    }
   
}
