/*
 * Handles using an item on the white bottle spot, switching on the held item's name. The
 * WhiteBottle shows the water sprites, turns off the hotspot, removes the item and marks it used,
 * records WhiteBottleUsed and checks whether all four bottles are done. WhitePowder gets its own
 * spoken refusal, and any other item gets a general one.
 */
using UnityEngine;
using SmartLocalization;
public class WhiteBottle : Interaction {
    public AudioClip aClip;
    public Hotspot HSBottle;


    public SpriteRenderer WaterL, WaterS;

    public override void Interact ()
    {
        switch (GameManager.currentItem.name)
        {
            case "WhiteBottle":
                {
                    GameManager.EnableSpriteWithTween(WaterL, 0.25f);
                    WaterS.enabled = true;
                    HSBottle.TurnOff();
                    GameManager.inventory.RemoveItem("WhiteBottle");
                    GameManager.GetInvItem("WhiteBottle").used = true;
                    GameManager.VarManager.SetBool("WhiteBottleUsed", true);
                    // This runs after WhiteBottleUsed is set, so the white flag is already true
                    // when the four flags are tested.
                    checkAllBottlesUsed();
                    SoundManager.Instance.PlaySound(aClip);
                }    
                break;

                case "WhitePowder":
                GameManager.PlaySpeech(LanguageManager.Instance.GetTextValue("Loc.CantPowder"));
                break;
            default:
                GameManager.PlaySpeech(LanguageManager.Instance.GetTextValue("Loc.CantItem"));
                break;
        }        
    }

    /// <summary>
    /// Needs the Red, White, Green and Blue flags all set. For example, with red, green and blue
    /// already used, placing the white bottle sets AllBottlesUsed, raises the hint and resets
    /// HintItr to 0. Within this class the check runs only from the white bottle branch.
    /// </summary>
    void checkAllBottlesUsed()
    {
        if (GameManager.VarManager.GetBool("RedBottleUsed") &&
            GameManager.VarManager.GetBool("WhiteBottleUsed") &&
            GameManager.VarManager.GetBool("GreenBottleUsed") &&
            GameManager.VarManager.GetBool("BlueBottleUsed"))
        {
            GameManager.VarManager.SetBool("AllBottlesUsed", true);

            HintSystem.hint = true;
            GameManager.VarManager.SetInt("HintItr", 0);
            GameManager.VarManager.SetBool("Hint", false);
        }
    }
}
