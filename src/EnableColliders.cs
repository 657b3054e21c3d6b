/*
 * When interacted with, enables both the CircleCollider2D and the BoxCollider2D on each object in
 * go.
 */
using UnityEngine;

public class EnableColliders : Interaction
{

    public GameObject[] go;

    public override void Interact()
    {
        foreach (var x in go)
        {
            x.GetComponent<CircleCollider2D>().enabled = true;
            x.GetComponent<BoxCollider2D>().enabled = true;
        }
    }
}
