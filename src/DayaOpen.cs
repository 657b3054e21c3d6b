/*
 * Using FilledPot on the open daya marks it used, removes it, shows the raw spider and plays a
 * clip. Any other item gets a localized refusal.
 */
using UnityEngine;
using SmartLocalization;

public class DayaOpen : Interaction {

	public SpriteRenderer spiderRaw;
	public AudioClip aClip;

	public override void Interact()
	{
		if (GameManager.currentItem.name == "FilledPot")
		{
			GameManager.VarManager.SetBool("FilledPotUsed",true);
			
			GameManager.inventory.RemoveItem("FilledPot");
			
			spiderRaw.enabled = true;
			
			SoundManager.Instance.PlaySound(aClip,false);

		} else GameManager.PlaySpeech(LanguageManager.Instance.GetTextValue("Loc.CantWork"),true);
	}

}
