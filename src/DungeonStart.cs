/*
 * On start, shows the help button and logs the dwarvish kingdom gate screen.
 */
using UnityEngine;


public class DungeonStart : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		GameManager.TurnOnMenu ("HelpButton",0.2f);
		

		GA_Start.Instance.ScreenLog ("Gate of Dwarvish Kingdom");
	}
	

}
