/*
 * Gives speech feedback when the unfinished scarecrow is clicked. It plays NeedMore if any of the
 * four pieces is placed and Missing if none is. It does nothing once ScareCrowDone is set.
 */
#region Imports
using UnityEngine;
using SmartLocalization;

using TelmeRix;
#endregion

[System.Serializable]
public class Scarecrow_Int : Interaction {

	public override void Interact()
	{
		//if scarecrow done
		if(GameManager.VarManager.GetBool("ScareCrowDone")){return;}

		// All four branches play the same line, so their order only changes which flag is tested
		// first.
		if(GameManager.VarManager.GetBool("ChestDone")){
			GameManager.PlaySpeech (LanguageManager.Instance.GetTextValue("Loc.NeedMore"), true);
		}else if(GameManager.VarManager.GetBool("GlovesDone")){
			GameManager.PlaySpeech (LanguageManager.Instance.GetTextValue("Loc.NeedMore"), true);
		}else if(GameManager.VarManager.GetBool("HelmDone")){
			GameManager.PlaySpeech (LanguageManager.Instance.GetTextValue("Loc.NeedMore"), true);
		}else if(GameManager.VarManager.GetBool("HatDone")){
			GameManager.PlaySpeech (LanguageManager.Instance.GetTextValue("Loc.NeedMore"), true);
		}else{
			GameManager.PlaySpeech (LanguageManager.Instance.GetTextValue("Loc.Missing"), true);
		}
	}
}
