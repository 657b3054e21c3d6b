/*
 * Snaps knob to go's world position and rotation and leaves its scale unchanged.
 */
using UnityEngine;

public class KnobMoved : Interaction
{
    public GameObject go;
    public GameObject knob;

    public override void Interact()
    {
        knob.transform.rotation = go.transform.rotation;
        knob.transform.position = go.transform.position;
    }
}
