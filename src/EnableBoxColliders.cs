/*
 * When interacted with, turns on the BoxCollider2D of every object in go.
 */
using UnityEngine;

public class EnableBoxColliders : Interaction
{

    public GameObject[] go;

    public override void Interact()
    {
        foreach (var x in go)
        {
            x.GetComponent<BoxCollider2D>().enabled = true;
        }
    }
}
