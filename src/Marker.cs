/*
 * Hides its own sprite on Awake and records its world position, Euler rotation and local scale so
 * they can serve as a target.
 */
using UnityEngine;

public class Marker: MonoBehaviour
{
	[HideInInspector]public Vector3 position;
	[HideInInspector]public Vector3 rotation;
	[HideInInspector]public Vector3 scale;

	// Use this for initialization
	void Awake ()
	{
		GetComponent<SpriteRenderer> ().enabled = false;
		position = transform.position;
		rotation = transform.rotation.eulerAngles;
		scale = transform.localScale;
	}
}
