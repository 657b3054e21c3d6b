/*
 * Raises HintSystem.hint and clears the Hint flag when used.
 */
using UnityEngine;

public class StateChange : Interaction
{

	public override void Interact ()
	{
		HintSystem.hint = true;
		GameManager.VarManager.SetBool ("Hint", false);
	}
}
