using UnityEngine;
using UnityEngine.UI;
using SmartLocalization;
/// <summary>
/// Handles an item used on the red bottle spot. RedBottle fills it with the two water sprites,
/// consumes the item and records RedBottleUsed, RedPowder gets a dedicated refusal line, and any
/// other item gets Loc.CantWork.
/// </summary>
public class RedBottle : Interaction {
    public AudioClip aClip;
	public Hotspot HSBottle;
	public SpriteRenderer WaterL, WaterS;
	public override void Interact()
	{
		switch (GameManager.currentItem.name) 
		{
		case "RedBottle":
			GameManager.EnableSpriteWithTween(WaterL,0.25f);
			WaterS.enabled = true;
			HSBottle.TurnOff ();
			GameManager.inventory.RemoveItem ("RedBottle");
			GameManager.GetInvItem ("RedBottle").used = true;
			GameManager.VarManager.SetBool ("RedBottleUsed", true);
            // Runs after the flag is set, so this bottle counts toward the check.
            checkAllBottlesUsed();
            SoundManager.Instance.PlaySound(aClip, false);
            break;
		case "RedPowder":
			GameManager.PlaySpeech (LanguageManager.Instance.GetTextValue("Loc.CantPowder"), true);
			break;
		default:
			GameManager.PlaySpeech (LanguageManager.Instance.GetTextValue("Loc.CantWork"), true);
			break;
		}
	}
    /// <summary>
    /// Sets AllBottlesUsed only once the Red, White, Green and Blue bottle flags are all true, and
    /// resets the hint cycle to step 0. A bottle that is not the last used leaves both untouched.
    /// </summary>
    void checkAllBottlesUsed()
    {
        if (GameManager.VarManager.GetBool("RedBottleUsed") && GameManager.VarManager.GetBool("WhiteBottleUsed") &&
            GameManager.VarManager.GetBool("GreenBottleUsed") && GameManager.VarManager.GetBool("BlueBottleUsed"))
        {
            GameManager.VarManager.SetBool("AllBottlesUsed", true);
            HintSystem.hint = true;
            GameManager.VarManager.SetInt("HintItr", 0);
            GameManager.VarManager.SetBool("Hint", false);
        }
    }
}
