/*
 * Speaks Loc.NeedToFire when the Wood inventory item is picked; otherwise it only prints a log
 * message.
 */
using UnityEngine;
using SmartLocalization;

public class intCampfireCloseup : Interaction
{

    public override void Interact()
    {
        if (GameManager.GetInvItem("Wood").picked)
        {
            GameManager.PlaySpeech(LanguageManager.Instance.GetTextValue("Loc.NeedToFire"));
        }
        else
        {
            print("wood not picked....");
        }
    }

}
