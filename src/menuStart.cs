using UnityEngine;

public class menuStart : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GameManager.uiManger.GetMenuByName("InvButton").canvas.enabled = true;
		
	}

}
