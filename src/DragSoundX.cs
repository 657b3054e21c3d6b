using UnityEngine;

/// <summary>
/// Plays a sound while the x position keeps changing between samples.
/// </summary>
[RequireComponent(typeof(AudioSource))]
public class DragSoundX : MonoBehaviour {

	// Variables to store current / old position
	private float currentPos;
	private float oldPos;
	private float nowPos;
	private float Pitch;
	private float Vol;
	private float val1;
	private float val2;

	private Vector3 EularAngles;

	public AudioClip aClip;

	private bool didItPlay;
	
	void Awake() {

	}
	
	void Start () {
		GetComponent<AudioSource>().clip = aClip;
		GetComponent<AudioSource>().Stop();
		Pitch = GetComponent<AudioSource>().pitch;
		Vol = GetComponent<AudioSource>().volume;
	}
	
	void Update() 
	{
		currentPos = transform.position.x;

		nowPos = currentPos - oldPos ;

		// Checks if the x positions are different
		// and the sound isn't already playing
		if ((nowPos > val1 || nowPos < val2) && !GetComponent<AudioSource>().isPlaying) 
		{
			// Play Sound
			Invoke("AssignPosition", 0.01f); // So it recognizes the movement got stopped, but just a bit later
			if (PlayerPrefs.GetString("SFX") != "Off")
			{
				GetComponent<AudioSource>().PlayOneShot(GetComponent<AudioSource>().clip, 1f);
			}
			// Pitch and volume grow by the step each triggering frame, adding up until the else
			// branch resets them.
			GetComponent<AudioSource>().pitch += nowPos;
			GetComponent<AudioSource>().volume += nowPos;
		}
		else
		{
			// Stops sound
			GetComponent<AudioSource>().Stop();
			// Back to the pitch and volume the source had at start.
			GetComponent<AudioSource>().pitch = Pitch;
			GetComponent<AudioSource>().volume = Vol;
		}
	}

	void AssignPosition() 
	{
		oldPos = currentPos;
	}
}
