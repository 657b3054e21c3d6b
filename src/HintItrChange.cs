/*
 * Writes this component's Itrvalue into the shared HintItr counter.
 */
using UnityEngine;

public class HintItrChange : Interaction
{

	public int Itrvalue;

	public override void Interact ()
	{
		GameManager.VarManager.SetInt ("HintItr", Itrvalue);
	}
}
