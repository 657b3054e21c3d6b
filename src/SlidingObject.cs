/*
 * Lets a slider-jointed body be detached and reattached with the mouse. Pressing on it near the
 * joint's start frees it from the connected body. Releasing near the start reconnects it to body
 * and stores the connected anchor in point.
 */
using UnityEngine;

public class SlidingObject : MonoBehaviour
{

    SliderJoint2D sj;
    Rigidbody2D rb;
    public Rigidbody2D body;
    Vector2 point;
    bool connected;

    // Start is called before the first frame update
    void Start()
    {
        sj = GetComponent<SliderJoint2D>();
        rb = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        print(point);
        // Reconnecting needs a translation under 0.01, a tighter limit than the 0.1 that
        // OnMouseDown uses to detach.
        if (Input.GetMouseButtonUp(0) && sj.jointTranslation < 0.01f) {
            sj.connectedBody = body;
            point = sj.connectedAnchor;

        }

        if (connected) {
            rb.position = point;
        }
    }

    void OnMouseDown()
    {
        if (sj.jointTranslation < 0.1f) {
            sj.connectedBody = null;
            sj.connectedAnchor = point;

        }
    }
}
