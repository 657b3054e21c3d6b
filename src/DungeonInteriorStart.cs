using UnityEngine;

public class DungeonInteriorStart : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Hides the help button, inventory and HUD for this final scene.
		GameManager.TurnOffMenu ("HelpButton",0.2f);
		GameManager.TurnOffMenu ("Inventory",0.2f);
		GameManager.TurnOffMenu("HUD",0);
	

	
	}
	
	// Update is called once per frame
	void Update () {
		
		// Any left click goes back to the menu, and so does each further click before the switch
		// happens.
		if(Input.GetMouseButtonDown(0))
		{
			GameManager.SceneSwitch ("MenuScene");
			print ("finished the game....");
		}
	
	}
}
