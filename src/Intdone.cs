/*
 * An interaction whose Interact does nothing.
 */
using UnityEngine;

public class IntDone : Interaction {

	public override void Interact()
	{

	}
}
