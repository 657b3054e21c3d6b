/*
 * Lets the player swing this object on a circle of radius fRadius around target while the mouse is
 * held, only after BlueEyeJewelUsed and before SymbolPuzzleDone. A press disables the slider joint
 * and enables the polygon collider; touching any of the three named pieces ends the drag.
 */
using UnityEngine;

public class RotateAround : MonoBehaviour {

	public Transform target, point, finalPoint;
    public AudioClip aClip2;
	public bool pressed, spring, done;
	public float fRadius = 3f;

	void OnMouseDown() 
  	{	

		if (GameManager.VarManager.GetBool("SymbolPuzzleDone") || !GameManager.VarManager.GetBool("BlueEyeJewelUsed"))
			return;
		pressed = true;
        gameObject.GetComponent<SliderJoint2D>().enabled = false;
        gameObject.GetComponent<PolygonCollider2D>().enabled = true;
	}

	void OnMouseUp() {
		pressed = false;
	}

	//Update is called once per frame
	void Update ()
	{
		
		if (pressed)
		{
			Vector3 vec = Camera.main.WorldToScreenPoint(target.position);
			vec = Input.mousePosition - vec;
			float fangle = Mathf.Atan2 (vec.y, vec.x) * Mathf.Rad2Deg;
			// The cursor sets only the angle; a cursor straight above target gives 90 degrees and
			// a point fRadius above it.
			vec = Quaternion.AngleAxis (fangle, Vector3.forward) * (Vector3.right * fRadius);
			transform.position = target.position + vec;
		}
	}

	void OnCollisionEnter2D (Collision2D other){ 

        if (other.gameObject.name == "pacman-piece" ||
         (other.gameObject.name) == "moon-piece" ||
         (other.gameObject.name) == "diamond-piece")
        {
            gameObject.GetComponent<RotateAround>().pressed = false;

        }
	}
	
	void OnCollisionExit2D(Collision2D other) {
	}
	void ColliderEnable(){
	}

	void ColliderDisable()
	{
	}
}
