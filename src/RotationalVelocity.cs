/*
 * Plays a looping sound whose volume and pitch follow how fast the Rigidbody2D turns, measured as
 * the change in rotation per physics step.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class RotationalVelocity : MonoBehaviour {

	float previousRotation;
	float velocity;
	AudioSource sound;
	bool startSound;

	// Use this for initialization
	void Start () {
		sound = GetComponent<AudioSource> ();
		sound.volume = 0;
		sound.loop = true;
		sound.Play ();
		// The sound stays muted for the first second, until Init sets startSound.
		Invoke ("Init", 1f);
	}

	void Init(){
		startSound = true;
	}
	void FixedUpdate(){
		velocity = GetComponent<Rigidbody2D> ().rotation - previousRotation;
		previousRotation = GetComponent<Rigidbody2D> ().rotation;
	}

	// Update is called once per frame
	void Update () {
		if(PlayerPrefs.GetString("SFX")=="Off"){sound.volume = 0; return;}
		if (!startSound) {
			return;
		}
		// For example, 2 degrees per step gives volume 0.3 and pitch 2.1, and below 0.01 the sound
		// is silenced.
		if (Mathf.Abs (velocity) < 0.01) {
			sound.volume = 0;
		} else {
			sound.volume = Mathf.Abs (velocity) * 0.15f;
			sound.pitch = 2+Mathf.Abs (velocity) * 0.05f;
		}
	}
}
