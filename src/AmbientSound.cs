/*
 * Plays this object's looping ambient audio with DOTween fades, exposed through a static instance.
 */
using UnityEngine;
using DG.Tweening;
public class AmbientSound : MonoBehaviour
{

    public static AmbientSound instance;
    AudioSource _audioSource;
    // Use this for initialization
    void Awake()
    {
        // Each Awake overwrites the static reference, so the most recently awakened object is the
        // one used.
        instance = this;
        _audioSource = GetComponent<AudioSource>();
    }

    void Start()
    {
        PlayAmbient();
    }

    public void PlayAmbient()
    {
        // The saved SFX setting "Off" suppresses playback entirely.
        if (PlayerPrefs.GetString("SFX") == "Off") { return; }
        _audioSource.Play();
        _audioSource.loop = true;
        _audioSource.DOFade(1, 0.5f);
    }

    public void StopAmbient()
    {
        // Fades the volume to zero over half a second but does not stop the source.
        _audioSource.DOFade(0, 0.5f);
    }

}
