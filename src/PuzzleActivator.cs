using UnityEngine;

/// <summary>
/// Makes the jewel puzzle playable by enabling the main slider and three jewel colliders. The jewel
/// and symbol scripts call it.
/// </summary>
public class PuzzleActivator : MonoBehaviour {
	public BoxCollider2D mainSlider;
	public BoxCollider2D jewel1, jewel2, jewel3;
	
	void Start ()
	{
		
	}
	
	void Update ()
	{
		
	}
	public void ActivatePuzzle()
	{
		mainSlider.enabled = true;
		jewel1.enabled = true;
		jewel2.enabled = true;
		jewel3.enabled = true;
		print ("activated puzzle");
	}
}
