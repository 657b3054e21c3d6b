/*
 * Before a dialogue scene starts, hides the inventory and HUD at once and fades the help button
 * out over 0.25 seconds.
 */
using UnityEngine;
using UnityEngine.UI;
using SmartLocalization;
public class RoomStartDialogues : MonoBehaviour {

	// Use this for initialization
	void Awake () 
	{
		GameManager.TurnOffMenu ("Inventory", 0f);
		GameManager.TurnOffMenu ("HelpButton", 0.25f);
		GameManager.TurnOffMenu ("HUD", 0f);
	}

	void Start () {
		
	}
	
}
