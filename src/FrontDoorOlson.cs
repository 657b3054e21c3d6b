/*
 * Switches to the OlsonFirstfloor scene and plays the door clip.
 */
using UnityEngine;

public class FrontDoorOlson : Interaction
{
    public AudioClip aClip;

    public override void Interact()
    {
        GameManager.SceneSwitch("OlsonFirstfloor");
        SoundManager.Instance.PlaySound(aClip, false);
    }
}
