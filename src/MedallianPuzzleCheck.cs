/*
 * Polls every frame for the solved medallion puzzle: places MP1 to MP4 must show MedalSun,
 * MedalPaw, MedalDragon and MedalFire, in that order. On a match it saves AllMedalsPlaced, enables
 * the hint, clears the Hint flag, plays aClip and returns to the main hall. The saved flag makes
 * every later Update return at once.
 */
using SmartLocalization;
using UnityEngine;

public class MedallianPuzzleCheck : MonoBehaviour {

	//medal places to be checked
	public GameObject MP1;
	public GameObject MP2;
	public GameObject MP3;
	public GameObject MP4;
	public AudioClip aClip;

	void Update()
	{
		if (GameManager.VarManager.GetBool ("AllMedalsPlaced")) {
			return;
		}
		// Each null check precedes its name read, and && short-circuits, so an empty place simply
		// fails the match.
		if (MP1.GetComponent<SpriteRenderer>().sprite != null && MP1.GetComponent<SpriteRenderer>().sprite.name == "MedalSun" &&
		    MP2.GetComponent<SpriteRenderer>().sprite != null && MP2.GetComponent<SpriteRenderer>().sprite.name == "MedalPaw" &&
		    MP3.GetComponent<SpriteRenderer>().sprite != null && MP3.GetComponent<SpriteRenderer>().sprite.name == "MedalDragon" &&
		    MP4.GetComponent<SpriteRenderer>().sprite != null && MP4.GetComponent<SpriteRenderer>().sprite.name == "MedalFire" )
		{
			GameManager.VarManager.SetBool("AllMedalsPlaced",true);
			HintSystem.hint = true;
			GameManager.VarManager.SetBool("Hint",false);
			SoundManager.Instance.PlaySound(aClip, false);
			GameManager.SceneSwitch(Scenes.MainHall);
			
		}
	}
}
