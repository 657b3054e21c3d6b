using UnityEngine;
using DG.Tweening;

/// <summary>
/// A single AudioSource kept across scenes. SFX is skipped when the "SFX" preference is the string
/// "Off".
/// </summary>
public class SoundManager : MonoBehaviour
{

    static SoundManager _instance;
    // Singleton Instance
    public static SoundManager Instance
    {
        // On first access, a SoundManager must already be in the loaded scene.
        get {
            if (_instance == null) {
                _instance = FindObjectOfType<SoundManager>();

                DontDestroyOnLoad(_instance.gameObject);
            }
            return _instance;
        }
    }

    // Awake is called when the script instance is being loaded
    void Awake()
    {
        // Check if another version of SoundManager exist
        if (_instance == null) {
            // There's NOT an instance already -> set it
            _instance = this;
            // DontDestroyOnLoad on the component keeps its whole GameObject across scene loads.
            DontDestroyOnLoad(this);
        }
        else if (this != _instance) {
            // A Singleton already exits, so destroy the new one.
            Destroy(this.gameObject);
        }
    }

    /// <summary>
    /// Replaces the clip and restarts the source, cutting off whatever was playing.
    /// </summary>
    public void PlaySound(AudioClip clip, bool loop = false)
    {
        if (PlayerPrefs.GetString("SFX") == "Off") return; // if sfx is off skip the play

        var aSource = GetComponent<AudioSource>();
        aSource.clip = clip;

        aSource.Play();
    }

    public void PlaySound()
    {
        if (PlayerPrefs.GetString("SFX") == "Off") return; // if sfx is off skip the play

        var aSource = GetComponent<AudioSource>();

        aSource.Play();
    }

    /// <summary>
    /// Only fades the volume to 0, so later plays stay silent until the volume is raised again.
    /// </summary>
    public void StopSound(float duration = .5f)
    {
        var aSource = GetComponent<AudioSource>();
        aSource.DOFade( 0, duration);
    }

    /// <summary>
    /// Plays the clip and raises the volume to 1 over duration.
    /// </summary>
    public void PlaySoundFade(AudioClip clip , float duration = .5f, bool loop= false)
    {
        if (PlayerPrefs.GetString("SFX") == "Off") return; // if sfx is off skip the play

        var aSource = GetComponent<AudioSource>();
        aSource.clip = clip;
        aSource.Play();

        aSource.DOFade( 1, duration);
    }
    
}
