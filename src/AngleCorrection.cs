using UnityEngine;

public class AngleCorrection : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// On release, snaps the body to 229, 285, 316 or 270 degrees when it lies within about
		// five degrees of one of them.
		if (Input.GetMouseButtonUp (0)) {
			float i = transform.rotation.eulerAngles.z;  
			if (i > 225 && i < 235) {
				GetComponent<Rigidbody2D>().rotation = 229;
			}
			else if(i > 280 && i < 290)
				GetComponent<Rigidbody2D>().rotation = 285;
			else if(i > 310 && i < 320)
				GetComponent<Rigidbody2D>().rotation = 316;
			else if(i > 265 && i < 275)
				GetComponent<Rigidbody2D>().rotation = 270;
		}
	}
}
