using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;
using UnityEngine.UI;

[RequireComponent(typeof(AudioSource))]
public class PlayMusic : MonoBehaviour {

		public static PlayMusic instance;

		public AudioClip audioclip;
		AudioSource audioComp;

	    public ResetGame resetgame;


	/// <summary>
	/// Only the first instance survives scene loads. Later copies destroy themselves, so one music
	/// source remains.
	/// </summary>
	void Awake ()
	{
		audioComp = GetComponent<AudioSource>();
		if (!instance)
		{
			instance = this;
			DontDestroyOnLoad(gameObject);
		}
		else
		{
			Destroy(gameObject);
		}
	}

	/// <summary>
	/// Starts the default track unless BGM is Off or music is already playing, then begins the 100
	/// s cycle.
	/// </summary>
	void Start ()
	{
		if (PlayerPrefs.GetString("BGM") == "Off")
		{
			return;
		}
            
		if (IsPlaying())
		{
			return;
		}

		PlayBGM(audioclip);

		Invoke("StartMusic", 100);

	}

	void Update()
		{         
			// Escape, which is also the Android back button, switches to the menu scene on the
			// frame it is pressed.
			if (Input.GetKeyDown(KeyCode.Escape)){
			    GameManager.SceneSwitch("MenuScene");
			    print("back on android is pressed....");
			}
		}


	void OnApplicationQuit()
	{
		// The active scene name is stored when the application quits.
		PlayerPrefs.SetString("sceneName", SceneManager.GetActiveScene().name);
	}

    /// <summary>
    /// Does nothing when BGM is Off. Otherwise the current track stops, and the new clip loops
    /// while volume fades to 1 over duration.
    /// </summary>
    public void PlayBGM(AudioClip clip, float duration = 0.5f)
    {

	    if (PlayerPrefs.GetString("BGM") == "Off")
	    {
		    return;
	    }

	    if(IsPlaying())
		{
			audioComp.Stop();
		}
			
			audioComp.clip = clip;
			audioComp.Play();
			audioComp.DOFade(1, duration);
		    	audioComp.loop = true;
        
	}

    public void StopBGM(float duration = 0.5f)
    {
        audioComp.DOFade(0, duration);
    }

	public bool IsPlaying()
	{
		if (audioComp.isPlaying)
		{
			return true;
		}

		return false;
	}

	/// <summary>
	/// StopMusic fades out and StartMusic restarts the default clip. Each schedules the other 100 s
	/// later, so music alternates 100 s on and 100 s off.
	/// </summary>
	void StopMusic()
		{
			StopBGM();
			Invoke("StartMusic", 100);
		}

	void StartMusic()
		{
	    PlayBGM(audioclip);
			Invoke("StopMusic", 100);
		}

}
