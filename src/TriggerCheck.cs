using UnityEngine;

public class TriggerCheck : MonoBehaviour {

	// Use this for initialization
	public string objName;
	public bool triggering;
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// objName keeps the last entered collider's name after exit; only triggering is cleared.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other)
	{
		triggering = true;
		objName = other.name;
	}
	void OnTriggerExit2D(Collider2D other)
	{
		triggering = false;

	}
}
