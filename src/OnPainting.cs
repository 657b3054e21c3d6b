using UnityEngine;
using UnityEngine.UI;
using SmartLocalization;

public class OnPainting : Interaction {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	/// <summary>
	/// Does nothing when interacted with.
	/// </summary>
	public override void Interact()
	{
	}
}
