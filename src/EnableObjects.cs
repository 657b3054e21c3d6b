/*
 * When interacted with, moves every object in go to the Default layer.
 */
using UnityEngine;

public class EnableObjects : Interaction
{

    public GameObject[] go;

    public override void Interact()
    {
        foreach (var x in go)
        {
            x.layer = LayerMask.NameToLayer("Default");
        }
    }
}
