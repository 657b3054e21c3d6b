/*
 * Turns off every listed hotspot, then sends each one an Interact message that no component is
 * required to handle.
 */
using UnityEngine;

public class HotspotDisable : Interaction
{
    public Hotspot[] hs; 

    public override void Interact()
    {
        foreach (Hotspot h in hs)
        {
            h.TurnOff();
            h.SendMessage("Interact", SendMessageOptions.DontRequireReceiver);
        }
    }
}
