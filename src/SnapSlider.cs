using UnityEngine;

/// <summary>
/// Snaps this object along x to the first of six positions within plusMinus when the mouse is
/// released. If none is in range, the blocker is enabled.
/// </summary>
public class SnapSlider : MonoBehaviour
{
	public Direction _direction;
	public Collider2D blocker;
	public float value1;
	public float value2;
	public float value3;
	public float value4;
	public float value5;
	public float value6;

	public float plusMinus;

	private SliderJoint2D _slider;

	public SliderJoint2D jewelSlider1, jewelSlider2, jewelSlider3;

	// Use this for initialization
	void Start ()
	{
		_slider = GetComponent<SliderJoint2D> ();		
	}
	
	// Update is called once per frame
	void Update ()
	{
		// check if any of the jewels are at their place and turn on the frame if yes
		_slider.GetComponent<BoxCollider2D> ().enabled = true;
		CheckJewelPlacment (jewelSlider1);
		CheckJewelPlacment (jewelSlider2);
		CheckJewelPlacment (jewelSlider3);

		// Values are tried in order, so overlapping windows go to the lower-numbered value.
		// Example: plusMinus 0.2, value1 1.0, value2 1.3, x 1.15 snaps to 1.0.
		if (Input.GetMouseButtonUp (0)) {
			if (CheckPosition (value1)) {
				SetSnape (value1);
			} else if (CheckPosition (value2)) {
				SetSnape (value2);
			} else if (CheckPosition (value3)) {
				SetSnape (value3);
			} else if (CheckPosition (value4)) {
				SetSnape (value4);
			} else if (CheckPosition (value5)) {
				SetSnape (value5);
			} else if (CheckPosition (value6)) {
				SetSnape (value6);
			} else {
				blocker.enabled = true;	
			}			
		}		
	}

	void CheckJewelPlacment (SliderJoint2D slider)
	{
		// A jewel counts as placed only when y is strictly between 0.6 and 1.3; Update enables the
		// collider before the checks, so one placed jewel is enough to disable it.
		if (slider.transform.position.y < 1.3f && slider.transform.position.y > 0.6f) {
			_slider.GetComponent<BoxCollider2D> ().enabled = false;
		}
	}

	void SetSnape (float value)
	{
		transform.position = new Vector3 (value, transform.position.y, transform.position.z);
		GetComponent<BoxCollider2D> ().isTrigger = true;
		blocker.enabled = false;
	}

	bool CheckPosition (float value)
	{
		// Both bounds are exclusive, so x exactly at value ± plusMinus does not snap.
		if (transform.position.x > value - plusMinus && transform.position.x < value + plusMinus)
			return true;
		return false;
	}
}
