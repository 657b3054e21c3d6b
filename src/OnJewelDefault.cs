/*
 * Whatever is used here, speaks the localized Loc.Missing line.
 */
using UnityEngine;
using UnityEngine.UI;
using SmartLocalization;
public class OnJewelDefault : Interaction {
	public override void Interact ()
	{
		GameManager.PlaySpeech (LanguageManager.Instance.GetTextValue("Loc.Missing"), true);
	}
}
