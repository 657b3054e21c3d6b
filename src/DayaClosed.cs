/*
 * Opening the closed daya sets DayaOpened and plays its clip. If the filled pot was already used,
 * the ready spider replaces the raw one and the opened-daya hotspot turns off.
 */
using UnityEngine;

public class DayaClosed : Interaction {

	public AudioClip aClip;

	public GameObject spiderReady;
	public SpriteRenderer spiderRaw;
	public Hotspot HSdayaopened;

	public override void Interact()
	{
		if (GameManager.VarManager.GetBool ("FilledPotUsed")) {
			spiderReady.GetComponent<SpriteRenderer>().enabled = true;
			spiderReady.GetComponent<BoxCollider2D>().enabled = true;
			spiderRaw.enabled = false;
			HSdayaopened.TurnOff();
		}
		GameManager.VarManager.SetBool ("DayaOpened",true);
		SoundManager.Instance.PlaySound(aClip,false);

	}

}
