/*
 * Turns on every hotspot in hsEnable, then turns off every one in hsDisable, so a hotspot listed
 * in both ends up off.
 */
using UnityEngine;

public class HotspotEnableDisable : Interaction {
    public Hotspot[] hsEnable;
    public Hotspot[] hsDisable;

    public override void Interact()
    {
        foreach (Hotspot h in hsEnable)
        {
            h.TurnOn();
        }

        foreach (Hotspot h in hsDisable)
        {
            h.TurnOff();
        }
    }
}
