/*
 * Answers an item dropped on the green bottle spot by the item's name. The green bottle fills the
 * water, hides the spot, leaves the inventory and is marked used; green powder or anything else
 * gets a spoken refusal.
 */
using UnityEngine;
using SmartLocalization;

/// <summary>
/// Handles items used on the green bottle spot; only the green bottle itself succeeds.
/// </summary>
public class GreenBottle : Interaction
{
    public AudioClip aClip;
    public Hotspot HSBottle;
    public SpriteRenderer WaterL, WaterS;

    public override void Interact()
    {
        // Relies on an item being held, as Hotspot checks before calling itemInteraction.
        switch (GameManager.currentItem.name)
        {
            case "GreenBottle":
                GameManager.EnableSpriteWithTween(WaterL, 0.25f);
                WaterS.enabled = true;
                HSBottle.TurnOff();
                GameManager.inventory.RemoveItem("GreenBottle");
                // The item is still found after its removal, because GetInvItem searches the item
                // database, not the held items.
                GameManager.GetInvItem("GreenBottle").used = true;
                GameManager.VarManager.SetBool("GreenBottleUsed", true);
                checkAllBottlesUsed();
                SoundManager.Instance.PlaySound(aClip, false);
                break;
            case "GreenPowder":
                GameManager.PlaySpeech(LanguageManager.Instance.GetTextValue("Loc.CantPowder"), true);
                break;
            default:
                GameManager.PlaySpeech(LanguageManager.Instance.GetTextValue("Loc.CantWork"), true);
                break;
        }
    }

    void checkAllBottlesUsed()
    {
        // Runs after GreenBottleUsed is set, so this spot counts itself among the four.
        if (GameManager.VarManager.GetBool("RedBottleUsed") && GameManager.VarManager.GetBool("WhiteBottleUsed") && GameManager.VarManager.GetBool("GreenBottleUsed") && GameManager.VarManager.GetBool("BlueBottleUsed"))
        {
            GameManager.VarManager.SetBool("AllBottlesUsed", true);
            HintSystem.hint = true;
            GameManager.VarManager.SetInt("HintItr", 0);
            GameManager.VarManager.SetBool("Hint", false);
        }
    }
}
