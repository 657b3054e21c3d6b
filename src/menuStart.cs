using UnityEngine;

public class menuStart : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GameManager.GetMenu("InvButton").GetComponent<Canvas>().enabled = true;
		
	}

}
