/*
 * Turns the hint on, resets HintItr to 0, clears the Hint flag and saves LensePicked.
 */
using SmartLocalization;
using UnityEngine;

public class IteratorAndHint : Interaction

{

	public override void Interact ()
	{
		HintSystem.hint = true;
		GameManager.VarManager.SetInt ("HintItr", 0);
		GameManager.VarManager.SetBool ("Hint", false);
		GameManager.VarManager.SetBool ("LensePicked", true);

	}
}
