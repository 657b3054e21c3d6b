using UnityEngine;

public class StopOther : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    /// <summary>
    /// Stops a RotateAround on impact, so every colliding object must carry one.
    /// </summary>
    void OnCollisionEnter2D(Collision2D other)
    {
        other.gameObject.GetComponent<RotateAround>().pressed = false;
    }
}
