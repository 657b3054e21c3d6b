using UnityEngine;

/// <summary>
/// Holds an interaction; both handlers are empty, so clicking does nothing.
/// </summary>
public class ChestShortchut : MonoBehaviour {
    public Interaction i;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
	void OnMouseDown(){
		
	}
}
