using UnityEngine;

public class fanRotate : MonoBehaviour {


	// Use this for initialization
	void Start () {
		 
	}
	
	// Update is called once per frame
	void Update () {
		// Spins clockwise at 50 degrees per second regardless of frame rate.
		transform.Rotate (0f,0f,-50*Time.deltaTime);
		}
}
