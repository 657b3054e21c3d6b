/*
 * Enters DungeonInterior once FinalPuzzleDone is set, and otherwise delegates to i. It plays aClip
 * in both cases.
 */
using UnityEngine;

public class StatuesFar : Interaction {
	public Interaction i;
	public AudioClip aClip;
	
	public override void Interact(){
		if (GameManager.VarManager.GetBool ("FinalPuzzleDone")) {
			GameManager.SceneSwitch ("DungeonInterior");
		} else {
			i.Interact ();
		}


		SoundManager.Instance.PlaySound (aClip);
	
	}
}
