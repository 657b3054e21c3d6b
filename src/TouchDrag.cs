/*
 * Drags a rigidbody by touch through the OnTouch messages that TouchModule sends to hit objects.
 * Touch-down stores the offset, touch-stay eases the body toward the touch point plus the offset,
 * and touch-up or cancel snaps the position with MathC.SnapRound. While the body is not held,
 * FixedUpdate keeps it moving sideways.
 */
using UnityEngine;

public class TouchDrag : MonoBehaviour
{
    bool holded;

    public float speed = 10f;

    Vector2 Pos;

    Vector2 offset;

    public float SnapValu = .1f;

    Rigidbody2D rb;

    public int force;


    // Use this for initialization
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();

        offset = transform.position;
    }

    void FixedUpdate()
    {

        if (holded)
        {
            return;
        }

        // While not held, the velocity is overwritten every physics step, so the body slides along
        // x at force units per second; while held, the velocity is left unchanged.
        rb.velocity = new Vector2(force, 0);
        
    }

    void OnTouchDown(Vector2 position)
    {
        holded = true;
        // position is the world-space raycast hit point, so the offset runs from that point to the
        // object's position.
        offset = (Vector2)transform.position - position;
    }

    void OnTouchUp(Vector2 position)
    {
        holded = false;
        // Snaps the position directly rather than through MovePosition, so the body jumps to the
        // snapped spot.
        GetComponent<Rigidbody2D>().position = MathC.SnapRound(GetComponent<Rigidbody2D>().position, SnapValu);
    }

    void OnTouchStay(Vector2 position)
    {

        if (holded)
        {

                Vector2 mousePos2D = position + offset;
                Pos = Vector2.Lerp(GetComponent<Rigidbody2D>().position, mousePos2D, Time.deltaTime * speed);
                GetComponent<Rigidbody2D>().MovePosition(Pos);
        }


    }
    /// <summary>
    /// Handles cancel like touch-up. It also runs when TouchModule finds that no touch hits this
    /// object anymore.
    /// </summary>
    void OnTouchCanceled(Vector2 position)
    {
        holded = false;
        GetComponent<Rigidbody2D>().position = MathC.SnapRound(GetComponent<Rigidbody2D>().position, SnapValu);
    }

}
