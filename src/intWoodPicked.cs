/*
 * Sets the WoodPicked flag when used.
 */
using UnityEngine;

public class intWoodPicked : Interaction {
    public Interaction i;
    public Interaction j;

	public override void Interact ()
	{
		GameManager.VarManager.SetBool ("WoodPicked", true);

	}
}
