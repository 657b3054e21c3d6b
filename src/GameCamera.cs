/*
 * On Awake, records the camera's starting position, rotation, Camera component and orthographic
 * size in public fields.
 */
using UnityEngine;

public class GameCamera : MonoBehaviour {
	public Vector3 position;
	public Quaternion rotation;
	[HideInInspector]
	public Camera cam;
	[HideInInspector]
	public float orthographicSize;

	void Awake () {
		position = transform.position;
		rotation = transform.rotation;
		cam = GetComponent<Camera> ();
		orthographicSize = cam.orthographicSize;
	}
}
