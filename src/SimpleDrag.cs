/*
 * Drags a rigidbody with the mouse. A press stores the offset from the cursor to the object,
 * FixedUpdate eases the body toward the cursor plus that offset while held, and release snaps the
 * position with MathC.SnapRound and SnapValu.
 */
using UnityEngine;

public class SimpleDrag : MonoBehaviour {

    protected bool holded;

    public float speed = 10f;

    protected Vector2 Pos;

    protected Vector2 offset;

    public float SnapValu = .1f;

    private void Start()
    {
        offset = transform.position;
    }

    public void FixedUpdate()
    {
        if(holded)
        {
            // Passes a z of 10 as the distance from the camera when converting the screen point;
            // adding the offset keeps the grabbed point under the cursor.
            var mousePos = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10));
            Vector2 mousePos2D = new Vector2(mousePos.x, mousePos.y) + offset;
            // Moves a fraction of the remaining gap each step: with speed 10 and a 0.02 s step,
            // the body covers 20% of the distance.
            Pos = Vector2.Lerp(GetComponent<Rigidbody2D>().position, mousePos2D, Time.deltaTime * speed);
            GetComponent<Rigidbody2D>().MovePosition(Pos);
        }
    }

    protected void OnMouseDown()
    {
        holded = true;
        offset = (Vector2)transform.position - (Vector2)Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10));
  


    }

    private void OnMouseUp()
    {
        holded = false;
        GetComponent<Rigidbody2D>().position = MathC.SnapRound(GetComponent<Rigidbody2D>().position, SnapValu);
      
    }

    private void OnMouseDrag()
    {
  
    }
}
