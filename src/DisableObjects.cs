/*
 * Interact leaves the objects active and moves each one to the Ignore Raycast layer, which Unity's
 * default raycasts skip.
 */
using UnityEngine;

public class DisableObjects : Interaction
{
    public GameObject[] go;
    public override void Interact()
    {
        foreach (GameObject g in go)
        {
            g.layer = LayerMask.NameToLayer("Ignore Raycast");
        }
    }
}
