/*
 * Delegates to j, then plays _clip.
 */
using UnityEngine;

public class intCampFire : Interaction {
    public Interaction j;
	public AudioClip _clip;
	
	public override void Interact() {
        j.Interact();
		SoundManager.Instance.PlaySound (_clip);
	}
}
