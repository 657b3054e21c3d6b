/*
 * Interact waits one second, then runs the interaction z through Invoke.
 */
using UnityEngine;

using TelmeRix;

[System.Serializable]
public class AfterOarDone : Interaction {
	public Interaction z;
	// Use this for initialization
	void Start () {
		
	}

	public override void Interact()
	{
		Invoke ("interaction",1f);
	}

	void interaction(){
		z.Interact ();
	}
}
