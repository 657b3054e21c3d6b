/*
 * Interaction whose Interact call switches the assigned GameObject go on.
 */
using UnityEngine;

using TelmeRix;

[System.Serializable]
public class ActiveObject : Interaction {
	public GameObject go;

	public override void Interact()
	{
		go.SetActive (true);
	}	
}
