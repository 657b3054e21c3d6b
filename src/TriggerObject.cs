/*
 * On every left-button release, makes the first circle collider a trigger when the z angle,
 * rounded by MathC.SnapRound with step 5, is a multiple of 60, and makes it solid otherwise.
 */
using UnityEngine;

public class TriggerObject : MonoBehaviour {

    CircleCollider2D[] c2d;

	// Use this for initialization
	void Start () {

        c2d = GetComponents<CircleCollider2D>();
	}
	
	// Update is called once per frame
	void Update () {

        if (Input.GetMouseButtonUp(0))
        {
            // Checks only on release, so the collider keeps its previous state while the object is
            // turning.
            if(MoveableAngle())
                c2d[0].isTrigger = true;
            else
                c2d[0].isTrigger = false;
        }
    }


    void OnTriggerExit2D(Collider2D other)
    {
        
    }

 

    public bool MoveableAngle()
    {
        // Matches the seven values 0, 60, 120, 180, 240, 300 and 360, so both 0 and 360 count for
        // the starting position.
        if (MathC.SnapRound(this.transform.eulerAngles.z, 5) == 0 || 
            MathC.SnapRound(this.transform.eulerAngles.z, 5) == 60 ||
            MathC.SnapRound(this.transform.eulerAngles.z, 5) == 120 ||
            MathC.SnapRound(this.transform.eulerAngles.z, 5) == 180 ||
             MathC.SnapRound(this.transform.eulerAngles.z, 5) == 240 ||
             MathC.SnapRound(this.transform.eulerAngles.z, 5) == 300 ||
             MathC.SnapRound(this.transform.eulerAngles.z, 5) == 360
            )
            return true;        

        return false;
    }
}
