/*
 * On each left mouse release, snaps the body to a fixed angle when its z rotation falls inside a
 * window around that angle.
 */
using UnityEngine;

public class AngleCorrection : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonUp (0)) {
			float angle = transform.rotation.eulerAngles.z;  
			// For example, 232 snaps to 229, while 250 matches no window and is left as it is.
			if (angle > 225 && angle < 235) {
				GetComponent<Rigidbody2D>().rotation = 229;
			}
			else if(angle > 280 && angle < 290)
				GetComponent<Rigidbody2D>().rotation = 285;
			else if(angle > 310 && angle < 320)
				GetComponent<Rigidbody2D>().rotation = 316;
			else if(angle > 265 && angle < 275)
				GetComponent<Rigidbody2D>().rotation = 270;
		}
	}
}
