using UnityEngine;

public class EdgeStart : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Only shows the help button, after 0.2 s.
		GameManager.TurnOnMenu ("HelpButton",0.2f);
	}
}
