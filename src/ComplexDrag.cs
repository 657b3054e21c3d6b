/*
 * A SimpleDrag variant that moves along one axis only. OnMouseDown sets holded and OnMouseUp
 * clears it, both hiding the base versions with new. While holded, FixedUpdate eases the object
 * toward the mouse on the chosen axis and keeps the other coordinate where it is.
 */
using UnityEngine;

public enum Direction { horizontal, vertical }
public class ComplexDrag : SimpleDrag
{
    public Direction direction;

    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void FixedUpdate()
    {
        if (holded)
        {
            Vector2 pos;
            // 10 is the depth from the camera at which the screen point is turned into world
            // space.
            Vector3 mousepos = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10));

            if (direction == Direction.horizontal)
            pos = new Vector2(mousepos.x, transform.position.y);
            else
            pos = new Vector2(transform.position.x, mousepos.y);

            // Inside FixedUpdate, Time.deltaTime is the fixed step. So with a step of 0.02 and
            // speed 10, each step covers 0.2 of the remaining gap.
            transform.position = Vector2.Lerp(transform.position, pos, Time.deltaTime * speed);
        }
    }

    new protected void OnMouseDown() {

        holded = true;

        // Only the dragged axis of the mouse goes into offset. The other screen coordinate is
        // passed as 0.
        if(direction == Direction.horizontal)
            offset = transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, 0, 10));
        else
            offset = transform.position - Camera.main.ScreenToWorldPoint(new Vector3(0, Input.mousePosition.y, 10));

    }

    new private void OnMouseUp()
    {
        holded = false;

    }
}
