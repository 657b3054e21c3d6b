using UnityEngine;

/// <summary>
/// Plays a sound while the y position keeps changing between samples.
/// </summary>
[RequireComponent(typeof(AudioSource))]
public class DragSoundY : MonoBehaviour {

	// Variables to store current / old position
	private float currentPos;
	private float oldPos;
	private float nowPos;

	private Vector3 EularAngles;

	public AudioClip aClip;

	private bool didItPlay;
	
	void Awake() {
		// Stops the clip from starting by itself before any movement.
		GetComponent<AudioSource>().playOnAwake = false;
		GetComponent<AudioSource>().clip = aClip;
	}
	
	void start () {

	}
	
	void Update() 
	{
		currentPos = transform.position.y;

		nowPos = currentPos - oldPos ;

		// Checks if the y positions are different
		// and the sound isn't already playing
		if (oldPos != currentPos && !GetComponent<AudioSource>().isPlaying) 
		{
			// Play Sound
			Invoke("AssignPosition", 0.01f); // So it recognizes the movement got stopped, but just a bit later
            // Only the exact string "Off" under key SFX mutes the sound.
            if(PlayerPrefs.GetString("SFX")!="Off" )
            {
                GetComponent<AudioSource>().PlayOneShot(GetComponent<AudioSource>().clip, 1f);
            }
            GetComponent<AudioSource>().pitch += nowPos;
			GetComponent<AudioSource>().volume += nowPos;
		}
		else
		{
			// Stops sound
			GetComponent<AudioSource>().Stop();
			// Fixed values restored on every frame without movement.
			GetComponent<AudioSource>().pitch = 2.5f;
			GetComponent<AudioSource>().volume = 0.5f;
		}
	}

	void AssignPosition() 
	{
		oldPos = currentPos;
	}
}
