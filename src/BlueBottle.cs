/*
 * Handles using an inventory item on the blue bottle spot. The blue bottle fills it with water,
 * while other items get a localized refusal line.
 */
using UnityEngine;
using SmartLocalization;

public class BlueBottle : Interaction
{
    public AudioClip aClip;
    public Hotspot HSBottle;
    public SpriteRenderer WaterL, WaterS;

    public override void Interact()
    {
        // The branch is chosen by the name of the item currently held; "BluePowder" gets its own
        // message, and any other item gets the generic one.
        switch (GameManager.currentItem.name)
        {
            case "BlueBottle":
                // The large water sprite fades in while the small one appears at once.
                GameManager.EnableSpriteWithTween(WaterL, 0.25f);
                WaterS.enabled = true;

                // Turning off the hotspot stops further item use here, and the item is both
                // removed from the inventory and marked used.
                HSBottle.TurnOff();
                GameManager.inventory.RemoveItem("BlueBottle");
                GameManager.GetInvItem("BlueBottle").used = true;
                GameManager.VarManager.SetBool("BlueBottleUsed", true);
                checkAllBottlesUsed();
                SoundManager.Instance.PlaySound(aClip, false);
                break;
            case "BluePowder":
                GameManager.PlaySpeech(LanguageManager.Instance.GetTextValue("Loc.CantPowder"),true);
                break;
            default:
                GameManager.PlaySpeech(LanguageManager.Instance.GetTextValue("Loc.CantWork"), true);
                break;
        }
    }
    /// <summary>
    /// Sets "AllBottlesUsed" and restarts hints at step 0 only when all four colour flags are set.
    /// Because it runs right after the blue flag is set, the other three flags decide the result.
    /// </summary>
    void checkAllBottlesUsed()
    {
        if (GameManager.VarManager.GetBool("RedBottleUsed") && GameManager.VarManager.GetBool("WhiteBottleUsed") && GameManager.VarManager.GetBool("GreenBottleUsed") && GameManager.VarManager.GetBool("BlueBottleUsed"))
        {
            GameManager.VarManager.SetBool("AllBottlesUsed", true);
            HintSystem.hint = true;
            GameManager.VarManager.SetInt("HintItr", 0);
            GameManager.VarManager.SetBool("Hint", false);
        }
    }
}
