/*
 * Declares the serializable VarType enum and SymbolPuzzle. SymbolPuzzle is an Interaction that
 * forwards to i once the SymbolPuzzleDone flag is set, and to j before that.
 */
using UnityEngine;


[System.Serializable]
public enum VarType { bools, ints, floats, strings}
    
public class SymbolPuzzle : Interaction {
	public Interaction i;
	public Interaction j;
   
	public override void Interact() {
        if (GameManager.VarManager.GetBool("SymbolPuzzleDone"))
        {
            i.Interact();
      
		}
        else
        {			
            j.Interact();
		}
	}

    
}
