/*
 * Runs interaction i once StorePuzzleDone is set, and j otherwise.
 */
#region Imports
using UnityEngine;

using TelmeRix;
#endregion

[System.Serializable]
public class SafeDef : Interaction {
	public Interaction i, j;

	public override void Interact()
	{
		if(GameManager.VarManager.GetBool("StorePuzzleDone")){
			i.Interact();
		}else{
			j.Interact();
		}
	}
}
