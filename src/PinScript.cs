/*
 * Holds one pin's slid state and the pin it must follow; ResetPuzzle returns a slid pin to its
 * position from Start and plays the fail sound, leaving unslid pins alone.
 */
using UnityEngine;

public class PinScript : MonoBehaviour {
    public AudioClip pinSoundFail;
    public Transform previousPin;
    private bool _slided;
    public bool Slided
    {
        get
        {
            return _slided;
        }
        set
        {
            _slided = value;
        }
    }
	private Vector3 orignalPos;
	// Use this for initialization
	void Start () {
		orignalPos = this.transform.position;
	}
	
    public void ResetPuzzle()
    {
        if(Slided)
        {
            this.transform.position = orignalPos;
            Slided = false;
            SoundManager.Instance.PlaySound(pinSoundFail, false);
        }
        
    }
}
