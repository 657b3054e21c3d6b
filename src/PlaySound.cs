/*
 * Plays the AudioSource's own clip on interaction unless the SFX preference is Off.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class PlaySound : Interaction {

    public AudioClip aClip;

    void Awake()
    {
    }

    public override void Interact()
    {
        if (PlayerPrefs.GetString("SFX") != "Off")
        {
            GetComponent<AudioSource>().Play();
        }

    }
}
