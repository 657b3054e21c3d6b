// Stand-in for the Unity engine (UnityEngine): audio. Nothing is heard; each sound that would
// play is recorded in Engine.soundsPlayed (its clip's name).
namespace UnityEngine
{
    public sealed class AudioClip : Object
    {
        public AudioClip() { }
        public AudioClip(string name) { this.name = name; }
    }

    public sealed class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public bool loop { get; set; }
        public bool playOnAwake { get; set; } = true;
        public bool isPlaying { get; private set; }

        // Only an enabled source on an active (scene) object plays, as in Unity.
        bool CanPlay => enabled && !destroyed && gameObject.activeInHierarchy && !gameObject.asset;

        public void Play()
        {
            if (!CanPlay)
            {
                Debug.LogWarning("Can not play a disabled audio source");
                return;
            }
            if (clip == null) return;
            isPlaying = true;
            Engine.soundsPlayed.Add(clip.name);
        }

        public void PlayOneShot(AudioClip clip) => PlayOneShot(clip, 1f);

        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            if (clip == null) { Debug.LogError("PlayOneShot was called with a null AudioClip."); return; }
            if (!CanPlay) { Debug.LogWarning("Can not play a disabled audio source"); return; }
            Engine.soundsPlayed.Add(clip.name);
        }

        public void Stop() { isPlaying = false; }

        internal override void OnEnabledByEngine()
        {
            if (playOnAwake && clip != null) Play();
        }

        internal override void OnDisabledByEngine() => Stop();
    }
}
