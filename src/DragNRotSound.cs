using UnityEngine;

/// <summary>
/// Sound plays while the z rotation keeps changing between samples and stops once the object rests.
/// </summary>
[RequireComponent(typeof(AudioSource))]
public class DragNRotSound : MonoBehaviour {

	// Variables to store current / old rotation
	public float currentRotation;
	public float oldRotation;
	public float nowRotation;
	public float pitch;
    public float vol;
	public float value1;
	public float value2;

	public Vector3 EularAngles;

    public AudioClip aClip;

	public bool didItPlay;
	
	void Awake() {

	}
	
	void Start () {
		GetComponent<AudioSource>().clip = aClip;
		GetComponent<AudioSource>().Stop();
	}
	
	void Update() 
	{
		// This is the z component of the rotation quaternion, not an angle in degrees, so value1
		// and value2 are in quaternion units.
		currentRotation = transform.rotation.z;

		// For example, oldRotation 0.20 and z now 0.23 gives 0.03.
		nowRotation = currentRotation - oldRotation ;

		// Checks if the rotation changed enough
		// and the sound isn't already playing
		if ((nowRotation > value1 || nowRotation < value2) && !GetComponent<AudioSource>().isPlaying) 
		{
			// Play Sound
			Invoke("AssignRotation", 0.01f); // So it recognizes the movement got stopped, but just a bit later
            // Only the exact string "Off" under key SFX mutes the sound.
            if (PlayerPrefs.GetString("SFX") != "Off")
            {
                GetComponent<AudioSource>().PlayOneShot(GetComponent<AudioSource>().clip, 1f);
            }
    }
		else
		{
			// Stops sound
			GetComponent<AudioSource>().Stop();
			// Resets to the Inspector pitch and volume whenever movement stops.
			GetComponent<AudioSource>().pitch = pitch;
			GetComponent<AudioSource>().volume = vol;
		}
	}

	void AssignRotation() 
	{
		oldRotation = currentRotation;
	}
}
