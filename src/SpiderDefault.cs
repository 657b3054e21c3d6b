/*
 * Once SpiderPuzzleDone is set, this goes to JungleTransition while TransitionSceneDone is false,
 * and to Jungle after that. Before the puzzle is done, it speaks the localized Loc.SpiderEngraved
 * line.
 */
using UnityEngine;
using SmartLocalization;

public class SpiderDefault : Interaction
{
	public override void Interact ()
	{

		if (GameManager.VarManager.GetBool ("SpiderPuzzleDone")) {
			
			if(!GameManager.VarManager.GetBool("TransitionSceneDone")){
				GameManager.SceneSwitch("JungleTransition");			
			}
			else{
				GameManager.SceneSwitch("Jungle");
			}
		
		} else {
			GameManager.PlaySpeech (LanguageManager.Instance.GetTextValue("Loc.SpiderEngraved"));
		}
		
	}
}
