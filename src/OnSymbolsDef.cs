/*
 * Whatever is used here, speaks the localized Loc.NeedDecodeSymbol line.
 */
using UnityEngine;
using UnityEngine.UI;
using SmartLocalization;
public class OnSymbolsDef : Interaction {
	public override void Interact()
	{
		GameManager.PlaySpeech (LanguageManager.Instance.GetTextValue("Loc.NeedDecodeSymbol"), true);
	}
}
