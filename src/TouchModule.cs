/*
 * Turns screen touches into messages on 2D colliders. On each frame with touches, it raycasts
 * every touch at its world point against mask and sends the hit object OnTouchDown, OnTouchStay,
 * OnTouchUp or OnTouchCanceled by phase, with the hit point. Objects hit last frame that no touch
 * hits now get OnTouchCanceled. Frames with no touches skip everything, so the list keeps its last
 * contents until the next touch.
 */
using UnityEngine;
using System.Collections.Generic;

public class TouchModule : MonoBehaviour
{
    List<GameObject> touchList = new List<GameObject>();
    GameObject[] oldTouchs;
    RaycastHit2D hit;
    public LayerMask mask;
    void Update()
    {
        if (Input.touchCount > 0)
        {
            // Copies last frame's hit objects before the list is rebuilt for this frame.
            oldTouchs = new GameObject[touchList.Count];
            touchList.CopyTo(oldTouchs);
            touchList.Clear();
            foreach (Touch touch in Input.touches)
            {
                if (touch.phase == TouchPhase.Ended)
                {
                    // This message goes to the object with this script, not to the touched one,
                    // and carries the previous raycast's hit point because the new cast comes
                    // after it.
                    SendMessage("OnTouchUp", hit.point, SendMessageOptions.DontRequireReceiver);
                }
                // A zero direction casts at a single point, so only colliders under the touch are
                // hit.
                hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(touch.position), -Vector2.zero, Mathf.Infinity, mask);
                if (hit.collider == null) continue;
                GameObject recipient = hit.collider.gameObject;
                touchList.Add(recipient);
                if (touch.phase == TouchPhase.Began)
                {

                    recipient.SendMessage("OnTouchDown", hit.point, SendMessageOptions.DontRequireReceiver);

                }
                if (touch.phase == TouchPhase.Ended)
                {
                    recipient.SendMessage("OnTouchUp", hit.point, SendMessageOptions.DontRequireReceiver);

                }
                if (touch.phase == TouchPhase.Stationary || touch.phase == TouchPhase.Moved)
                {
                    recipient.SendMessage("OnTouchStay", hit.point, SendMessageOptions.DontRequireReceiver);

                }
                if (touch.phase == TouchPhase.Canceled)
                {
                    recipient.SendMessage("OnTouchCanceled", hit.point, SendMessageOptions.DontRequireReceiver);

                }

            }
            // Sends each dropped object the last hit point, not where that object was touched; an
            // object listed twice receives the message twice.
            foreach (GameObject g in oldTouchs)
            {
                if (!touchList.Contains(g))
                {
                    g.SendMessage("OnTouchCanceled", hit.point, SendMessageOptions.DontRequireReceiver);
                }
            }
        }
    }
}
