using UnityEngine;

public class ColliderScript : MonoBehaviour {

	/// <summary>
	/// Set true by CustomDrag while a piece is attached here and cleared when that piece parks at
	/// the top.
	/// </summary>
	public bool isBusy;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
