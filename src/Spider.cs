/*
 * Places the spider on the gate. It records SpiderUsedOnGate, fades the spider in, stops raycasts
 * from reaching the HSspider object, plays a sound and enables the rotator and the s1 to s6
 * colliders.
 */
using UnityEngine;

public class Spider : Interaction
{
	public Hotspot hotspot;

	public AudioClip aClip;
	public SpriteRenderer spider;
	
	public CircleCollider2D rotator;
	public CircleCollider2D s1, s2, s3, s4, s5, s6;

	public override void Interact ()
	{
		hotspot.TurnOff ();
		GameManager.VarManager.SetBool ("SpiderUsedOnGate", true);
		GameManager.EnableSpriteWithTween (spider, 0.25f);
		// FindGameObjectWithTag returns null when no active object has the tag, so this line
		// throws unless an active HSspider-tagged object exists.
		GameObject.FindGameObjectWithTag ("HSspider").layer = LayerMask.NameToLayer ("Ignore Raycast");

		SoundManager.Instance.PlaySound (aClip);

		rotator.enabled = true;
		s1.enabled = true;
		s2.enabled = true;
		s3.enabled = true;
		s4.enabled = true;
		s5.enabled = true;
		s6.enabled = true;
		
	}

}
