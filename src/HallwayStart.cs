using UnityEngine;

/// <summary>
/// Empty scene controller; Start and Update do nothing.
/// </summary>
public class HallwayStart : MonoBehaviour {

	// Use this for initialization
	void Start () {
	    
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
