/*
 * Adds latching to a draggable object on a slider joint. When the mouse is released near the
 * joint's lower limit and tb reports a movable angle, it connects the joint to rb and remembers
 * the anchor; released farther out, it disconnects and restores that anchor. While attached and
 * not held, the body is pinned to the remembered point each step.
 */
using UnityEngine;

public class GrooveObject : SimpleDrag
{
	public TriggerObject tb;
	public Rigidbody2D rb;
	SliderJoint2D slider;
	public bool hold, attached;
	Vector2 point = new Vector2(0,0); 
	// Use this for initialization
	void Start ()
    { 
		slider = GetComponent<SliderJoint2D>();
	}

	void CheckAngle()
	{
		if (tb.MoveableAngle())
		{
			GetComponent<Rigidbody2D>().GetComponent<CircleCollider2D>().enabled = true;
			Debug.Log("Moveable angle");
		}
		else
		{
			GetComponent<Rigidbody2D>().GetComponent<CircleCollider2D>().enabled = false;
			Debug.Log("Not Movable");
		}
           
	}
	
	
	// Update is called once per frame
	void FixedUpdate (){
		base.FixedUpdate ();

		if (Input.GetMouseButtonUp(0))
		{
			hold = false;
			if (attached)
				CheckAngle();
		  	// Within 0.1 of limits.min counts as the end; with min -1, a translation up to -0.9
		  	// latches.
		  	if(slider.jointTranslation <= (slider.limits.min+.1f))
			{
				if (tb.MoveableAngle() && !attached)
				{
					slider.connectedBody = rb;
					point = slider.connectedAnchor;
					attached = true;
				}

		    }
            else if (slider.jointTranslation >= (slider.limits.min + .1))
      		{
				slider.connectedBody = null;
				slider.connectedAnchor = point;
				attached = false;

			}
	    }
		if (!hold && attached)
		{
			slider.GetComponent<Rigidbody2D>().position = point;
		}
	}
	void OnMouseDown()
	{
		base.OnMouseDown();
	    hold = true;
		
	}
	
	
}
