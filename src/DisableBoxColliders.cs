/*
 * Interact turns off the BoxCollider2D on each listed object. Each object needs one.
 */
using UnityEngine;

public class DisableBoxColliders : Interaction
{
    public GameObject[] go;
    public override void Interact()
    {
        foreach(GameObject g in go)
        {
            g.GetComponent<BoxCollider2D>().enabled = false;
        }
    }
}
