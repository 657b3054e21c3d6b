using UnityEngine;

public class crowAnim : Interaction {


	// Use this for initialization
	void Start () {
		
	}
	

	/// <summary>
	/// Triggering this interaction has no effect.
	/// </summary>
	public override void Interact()
	{
		
	}

}
