/*
 * Drives one draggable jewel piece. SimpleDrag's dragging runs only while the jewel puzzle is
 * active and unfinished and drag is set. Touching a free slot ties the slider joint to that slot
 * and marks the slot busy. On mouse release the piece snaps to the top line or down into place,
 * then JewelPuzzleCheck checks the whole puzzle again.
 */
using UnityEngine;

public class CustomDrag : SimpleDrag {

	public BoxCollider2D mainSlider,blocker;

	Rigidbody2D mainSliderBody;

	public bool drag;

	SliderJoint2D _slider;

	Vector3 _initialAchorPos;

	public Collider2D connectedCollider;

	bool keepBusy;

	// Use this for initialization
	void Start()
	{
		_slider = GetComponent<SliderJoint2D>();
		mainSliderBody = mainSlider.GetComponent<Rigidbody2D>();
		_initialAchorPos = _slider.connectedAnchor;

	}
	
	void FixedUpdate ()
	{
		if(GameManager.VarManager.GetBool("FinalPuzzleDone"))
			return;

			if(!GameManager.VarManager.GetBool("JewelPuzzleActivated"))return;

		if(drag == false)
			return;

		base.FixedUpdate ();
	}


	void LateUpdate()
	{
		if(Input.GetMouseButtonUp(0))
		{
			// Released above y 1.2, the piece detaches. The joint is anchored at its own x on the
			// top line at 1.52 and turned to 90, and any slot it held is freed for other pieces.
			if(transform.position.y > 1.2f)
			{


				_slider.connectedBody = null;
				_slider.connectedAnchor = new Vector3(transform.position.x,1.52f);
				_slider.angle = 90;
				transform.position = new Vector3(transform.position.x,1.52f,transform.position.z);
				if(connectedCollider != null)
				{

					connectedCollider.GetComponent<ColliderScript>().isBusy = false;
					connectedCollider = null;
				}

			
			}
			else
			{

				// Released below 1.2, a piece pushed back by a busy slot returns to 1.52, and any
				// other piece drops to 0.415.
				if(keepBusy)
				{
					transform.position = new Vector3(transform.position.x,1.52f,transform.position.z);

				}else{
					transform.position = new Vector3(transform.position.x,0.415f,transform.position.z);
				}

			}

			JewelPuzzleCheck.instance.CheckPuzzle();
		}
	}


	void OnTriggerStay2D(Collider2D collider)
	{
	
		// The main slider and the blocker are ignored. Every other collider is read for a
		// ColliderScript.
		if(collider.Equals(mainSlider) || collider.Equals(blocker))return;

		// A slot taken by another piece pushes this piece back to the top instead of attaching it.
		if(collider.GetComponent<ColliderScript>().isBusy && collider != connectedCollider)
		{
			
			keepBusy = true;

			transform.position = new Vector3(transform.position.x,1.52f,transform.position.z);
			return;
		}

		// Attaching joins the joint to the slot's body at its origin, turns the angle to -90 and
		// clears keepBusy.
		_slider.connectedAnchor = Vector3.zero;
		_slider.connectedBody = collider.GetComponent<Rigidbody2D>();
		_slider.angle = -90f;
		connectedCollider = collider;

		connectedCollider.GetComponent<ColliderScript> ().isBusy = true;

		keepBusy = false;


	}
	
	void OnTriggerExit2D(Collider2D collider)
	{
		if(collider.Equals(mainSlider) || collider.Equals(blocker))return;
	
	}



}
