/*
 * Speaks a localized line chosen by the StoreChestDone flag: Loc.ChestPuzzleDone when it is set
 * and Loc.ChestPuzzleNotDone otherwise. It changes no state.
 */
using UnityEngine;
using SmartLocalization;

public class StoreChest : Interaction
{


    public override void Interact()
    {
        if (GameManager.VarManager.GetBool("StoreChestDone"))
        {
            GameManager.PlaySpeech(LanguageManager.Instance.GetTextValue("Loc.ChestPuzzleDone"));
        }
        else
        {
            GameManager.PlaySpeech(LanguageManager.Instance.GetTextValue("Loc.ChestPuzzleNotDone"));
        }        
    }
}
