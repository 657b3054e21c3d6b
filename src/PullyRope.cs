/*
 * Only the Rope works on the pulley. It shows the rope sprite, turns on the bucket-in-air hotspot,
 * retires the pulley hotspot, sets RopeUsed, takes the rope from the inventory and plays aClip.
 * Anything else gets the Loc.CantWork line.
 */
using UnityEngine;
using UnityEngine.UI;
using SmartLocalization;
public class PullyRope : Interaction {
	public SpriteRenderer wellrope1;
	public Hotspot HSbucketinAir,HSpullyrope ;
	public AudioClip aClip;
	public override void Interact()
	{
		if (GameManager.currentItem.name == "Rope") 
		{
			GameManager.EnableSpriteWithTween (wellrope1, 0.25f);
			HSbucketinAir.TurnOn ();
			HSpullyrope.TurnOff();
			GameManager.VarManager.SetBool("RopeUsed",true);
			GameManager.inventory.RemoveItem ("Rope");
			GameManager.GetInvItem ("Rope").used = true;
            SoundManager.Instance.PlaySound(aClip, false);
        }
		else 
		{
			GameManager.PlaySpeech (LanguageManager.Instance.GetTextValue("Loc.CantWork"), true);
		}
	}
}
