using UnityEngine;

/// <summary>
/// Start, Update and OnMouseUp are empty, so attaching this has no effect.
/// </summary>
public class RBdisable : MonoBehaviour {

	// Use this for initialization
	void Start () {

    }
	
	// Update is called once per frame
	void Update () {
		
	}
    void OnMouseUp()
    {
        
    }
}
