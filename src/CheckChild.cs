/*
 * Trigger zone that reparents any object staying inside it. Zones tagged LowerParents or
 * UpperParents also move the object's SliderJoint2D anchor to the zone and set its slide angle.
 * Set zone and jewel name pairs toggle the matching flag on the CheckJewelPosition component of
 * the object tagged CheckJewelPos. Leaving the zone unparents the object and clears that flag.
 */
using UnityEngine;

public class CheckChild : MonoBehaviour {

	public GameObject slider;

	void OnTriggerStay2D(Collider2D other){
		
		other.transform.SetParent (transform);

		// Lower zones set a -90 slide angle and need the other object to have a SliderJoint2D.
		// Only this branch records jewel placement.
		if (transform.tag == "LowerParents") {
			other.transform.SetParent (transform);
			other.GetComponent<SliderJoint2D> ().connectedAnchor = transform.position;
			other.GetComponent<SliderJoint2D> ().angle = -90;

			if (name == "p6" && other.name == "JewelBase2")
				GameObject.FindGameObjectWithTag ("CheckJewelPos").GetComponent<CheckJewelPosition> ().brownJewelDone = true;
			if (name == "p7" && other.name == "JewelBase1")
				GameObject.FindGameObjectWithTag ("CheckJewelPos").GetComponent<CheckJewelPosition> ().pinkJewelDone = true;
			if (name == "p8" && other.name == "JewelBase3")
				GameObject.FindGameObjectWithTag ("CheckJewelPos").GetComponent<CheckJewelPosition> ().purpleJewelDone = true;
		}

		if (transform.tag == "UpperParents") {
			other.transform.SetParent (transform);

			// Upper zones test for the joint first, so objects without one are only reparented.
			if (other.GetComponent<SliderJoint2D> ()) {
				other.GetComponent<SliderJoint2D> ().connectedAnchor = transform.position;
				other.GetComponent<SliderJoint2D> ().angle = 90;
			}
		}
	}


	void OnTriggerExit2D(Collider2D other){
		other.transform.SetParent (null);
		if (name == "p6" && other.name == "JewelBase2")
			GameObject.FindGameObjectWithTag ("CheckJewelPos").GetComponent<CheckJewelPosition> ().brownJewelDone = false;
		if (name == "p7" && other.name == "JewelBase1")
			GameObject.FindGameObjectWithTag ("CheckJewelPos").GetComponent<CheckJewelPosition> ().pinkJewelDone = false;
		if (name == "p8" && other.name == "JewelBase3")
			GameObject.FindGameObjectWithTag ("CheckJewelPos").GetComponent<CheckJewelPosition> ().purpleJewelDone = false;
	}

}
