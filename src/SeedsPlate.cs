/*
 * Handles using an inventory item on the seed plate, choosing the outcome by the held item's name.
 */
using UnityEngine;
using SmartLocalization;
using DG.Tweening;

public class SeedsPlate : Interaction {

	public SpriteRenderer corn;
	public Hotspot HSseedplate;
	public AudioClip _clip;

	public override void Interact(){
		{
			switch(GameManager.currentItem.name)
		{
			
			// Raw seeds only get a hint to mix them with honey, and they stay in the inventory.
			case "CornSeedsRaw":
					GameManager.PlaySpeech(LanguageManager.Instance.GetTextValue("Loc.NeedToMixHoney"),true);
					break;
			// Prepared seeds are consumed: the flag is set, hints are reset and re-enabled, the
			// corn appears, the plate hotspot turns off and a sound plays.
			case  "CornSeeds" :
					GameManager.VarManager.SetBool("SeedsUsed",true);
					HintSystem.hint = true;
					GameManager.VarManager.SetInt("HintItr",0);
					GameManager.VarManager.SetBool ("Hint",false);
					HintSystem.hint = true;
					GameManager.VarManager.SetBool ("Hint",false);
					GameManager.inventory.RemoveItem("CornSeeds");
					 corn.enabled = true;
					 HSseedplate.TurnOff();
					 SoundManager.Instance.PlaySound(_clip,false);
					break;	

			// Any other item gets a generic can't-work line.
			default :
					GameManager.PlaySpeech(LanguageManager.Instance.GetTextValue("Loc.CantWork"),true);
					break;
		}
		}
	}
}
