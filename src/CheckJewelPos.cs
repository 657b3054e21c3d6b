/*
 * staying is true while a collider stays in the trigger and false after one exits.
 */
using UnityEngine;

public class CheckJewelPos : MonoBehaviour {

	public GameObject slider;
	public bool staying;

	void OnTriggerExit2D(){
		staying = false;
	}
	void OnTriggerStay2D(){
		staying = true;
	}
}
