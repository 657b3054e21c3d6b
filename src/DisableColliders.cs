/*
 * Interact turns off one collider per listed object. It takes the circle collider if there is one,
 * otherwise the box collider.
 */
using UnityEngine;

public class DisableColliders : Interaction
{
    public GameObject[] go;
    public override void Interact()
    {
        foreach(GameObject g in go)
        {
            // An object with both collider types keeps its box collider enabled. An object with
            // neither leaves nothing to disable.
            if (g.GetComponent<CircleCollider2D>())
            {
                g.GetComponent<CircleCollider2D>().enabled = false;
            }
            else
            {
                g.GetComponent<BoxCollider2D>().enabled = false;
            }
        }
    }
}
