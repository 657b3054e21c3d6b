/*
 * Applies the held inventory item to the scarecrow. Each of the four matching items is removed
 * from the inventory, its Done flag is set, its sprite fades in and a sound plays, while other
 * items do nothing. After any use, if all four flags are set, the scarecrow is marked done, hints
 * are reset, game states are refreshed and an analytics event is logged.
 */
#region Imports
using UnityEngine;
using DG.Tweening;

using TelmeRix;
#endregion

[System.Serializable]
public class Scarecrow_Inv_Int : Interaction {
	public SpriteRenderer hat, gloves, chest, helm;
	public AudioClip clip;

	public override void Interact()
	{
		if (GameManager.currentItem == null){return;}

		//if scarecrow done
		if(GameManager.VarManager.GetBool("ScareCrowDone")){return;}

		switch (GameManager.currentItem.name) {

		case "Hat":
			GameManager.inventory.RemoveItem ("Hat");
			GameManager.VarManager.SetBool ("HatDone", true);
			EnableSpriteWithTween(hat);
			SoundManager.Instance.PlaySound (clip, false);
			break;
		case "Helm":
			GameManager.inventory.RemoveItem ("Helm");
			GameManager.VarManager.SetBool ("HelmDone", true);
			EnableSpriteWithTween(helm);
			SoundManager.Instance.PlaySound (clip, false);
			break;
		case "ScarecrowChest":
			GameManager.inventory.RemoveItem ("ScarecrowChest");
			GameManager.VarManager.SetBool ("ChestDone", true);
			EnableSpriteWithTween(chest);
			SoundManager.Instance.PlaySound (clip, false);
			break;
		case "Gloves":
			GameManager.inventory.RemoveItem ("Gloves");
			GameManager.VarManager.SetBool ("GlovesDone", true);
			EnableSpriteWithTween(gloves);
			SoundManager.Instance.PlaySound (clip, false);
			break;
		default:
			break;
		}

		//if scarecrow done
		if(GameManager.VarManager.GetBool("HatDone")&&
			GameManager.VarManager.GetBool("HelmDone")&&
			GameManager.VarManager.GetBool("ChestDone")&&
			GameManager.VarManager.GetBool("GlovesDone")){
			// Interact returns early while ScareCrowDone is set, so this block does not run again
			// after completion.
			GameManager.VarManager.SetBool("ScareCrowDone", true);
			HintSystem.hint = true;
			GameManager.VarManager.SetBool ("Hint", false);
			GameManager.VarManager.SetInt ("HintItr", 0);
			GameManager.SetStates();
			GA_Start.Instance.CustomEventLog("Scarecrow","scarecrow_done", 0);
		}
	}

	/// <summary>
	/// Starts the sprite as transparent white and fades its alpha to 1 over 0.25 seconds.
	/// </summary>
	void EnableSpriteWithTween(SpriteRenderer sr){
		sr.enabled = true;
		sr.color = new Color (1, 1, 1, 0);
		sr.DOFade (1f, 0.25f);
	}
}
