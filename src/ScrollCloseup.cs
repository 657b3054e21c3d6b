/*
 * Speaks a localized "need special ink" line on interaction while the InvisibleInkUsed flag is
 * still false; otherwise it does nothing.
 */
using UnityEngine;
using DG.Tweening;
using SmartLocalization;

public class ScrollCloseup : Interaction {

    public override void Interact()
    {
        if(GameManager.VarManager.GetBool("InvisibleInkUsed") == false)
		{
			GameManager.PlaySpeech(LanguageManager.Instance.GetTextValue("Loc.NeedSpecialInk"),true);
		}
         }
}
