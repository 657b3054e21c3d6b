using UnityEngine;

public class ShadowScript : MonoBehaviour {

    Vector3 offset;
    public Transform t;

	// Use this for initialization
	void Start () {
        // The offset is fixed at start. Rotation is copied, but the offset is not rotated with it.
        offset = transform.position - t.position;

    }
	
	// Update is called once per frame
	void Update () {
        transform.rotation = t.rotation;
        transform.position = t.position + offset;
    }
}
