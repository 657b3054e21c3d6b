/*
 * Once the filled pot is used, runs the linked interaction and sets HintItr to 4. Before that it
 * only speaks a localized line.
 */
using UnityEngine;
using SmartLocalization;

public class DayaOpenDef : Interaction {

	public Interaction i;

	public override void Interact()
	{
		if(GameManager.VarManager.GetBool("FilledPotUsed"))
		{
			i.Interact();
			GameManager.VarManager.SetInt("HintItr",4);
		}else GameManager.PlaySpeech(LanguageManager.Instance.GetTextValue("Loc.SpiderEngraved"),true);
	}
}
