using UnityEngine;

using TelmeRix;

[System.Serializable]
public class CheckInvObjects : Interaction {
	public string itemname1;
	public string itemname2;

	public override void Interact()
	{	
		// Hint step 2 is set only when both named items are in the inventory.
		if(GameManager.inventory.Contains(itemname1) && GameManager.inventory.Contains(itemname2)){
			GameManager.VarManager.SetInt ("HintItr", 2);
		}
	}

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

	}
}
