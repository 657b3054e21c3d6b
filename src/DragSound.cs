/*
 * Plays a looping drag sound whose volume and pitch follow how far the piece moved in the last
 * physics step. A one-shot collide sound plays when the slider joint passes either limit.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]  
public class DragSound : MonoBehaviour {

	private AudioSource sound;
	private Vector2 velocity;      
	private Vector2 previousPos; 
	SliderJoint2D _sJoint;
	public AudioClip _clip,collideSound;
	
	bool startSound,played=true;

	private void Awake()                               
	{  
		sound = GetComponent<AudioSource> ();
		sound.volume = 0;
		sound.loop = true;
		sound.Play ();

		_sJoint = GetComponent<SliderJoint2D> ();

		// The volume stays at zero for the first second, until Init sets startSound.
		Invoke ("Init", 1f);

	}  


	void Init()
	{
		startSound = true;
	}

	void FixedUpdate()                                 
	{   

		velocity = GetComponent<Rigidbody2D> ().position - previousPos;                      
		previousPos = GetComponent<Rigidbody2D> ().position;

		if (_sJoint.jointTranslation > _sJoint.limits.max) {
			// played limits the collide sound to one play each time a limit is passed, and resets
			// once the joint is back within its limits.
			if (!played) {
				SoundManager.Instance.PlaySound (collideSound,false);
				played = true;
			}
		}else if (_sJoint.jointTranslation < _sJoint.limits.min) {
			if (!played) {
				SoundManager.Instance.PlaySound (collideSound,false);
				played = true;
			}
		} else {
			played = false;
		}

	} 


	// Update is called once per frame
	void Update () {

		if (!startSound)
			return;

		// Example: a move of 0.05 units in a step gives volume 0.1 and pitch 2.05, and a move
		// under 0.01 is silent.
		if (velocity.magnitude < 0.01) {
			sound.volume = 0;
		} else {
			sound.volume = velocity.magnitude * 2;
			sound.pitch = 2 + velocity.magnitude;
		}


	
	}

}
