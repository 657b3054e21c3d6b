using UnityEngine;

/// <summary>
/// Only holds a reference to go. Start and Update are empty.
/// </summary>
public class MoveAnchor : MonoBehaviour {

    public GameObject go;

	// Use this for initialization
	void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
