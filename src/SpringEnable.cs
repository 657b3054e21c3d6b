/*
 * On collision, moves the other object onto this object, enables its SliderJoint2D, then moves it
 * to t; on exit, it disables that joint again.
 */
using UnityEngine;

public class SpringEnable : MonoBehaviour {

	public Transform t;
	void OnCollisionEnter2D(Collision2D other)
	{
        other.gameObject.transform.position = transform.position;
        other.gameObject.GetComponent<SliderJoint2D>().enabled = true;
		 other.gameObject.transform.position = t.transform.position;
	}
	 void OnCollisionExit2D(Collision2D other)
	{
		other.gameObject.GetComponent<SliderJoint2D>().enabled = false;

	}



}
