using SmartLocalization;
using UnityEngine;
using DG.Tweening;
public class ItemJewelInt : Interaction
{

	public SpriteRenderer s_jewel;
	public AudioClip clip;
	/// <summary>
	/// Restores the placed jewel when the scene reloads.
	/// </summary>
	void Start () {
	//while scene staring the jewel will be again placed
		if (GameManager.VarManager.GetBool ("JewelFixed")) {
			s_jewel.enabled = true;
		}
	}
		
	public override void Interact ()
	{
		// Only one jewel can sit in the holder at a time.
		if (GameManager.VarManager.GetBool ("JewelFixed")) {
			return;
		}
		//checking which jewel is placed
		if (GameManager.currentItem.name == "Jewel1" || GameManager.currentItem.name == "Jewel2" || GameManager.currentItem.name == "Jewel3") {
			//enabling jewel
			GameManager.EnableSpriteWithTween (s_jewel, 0.25f);

			//remove jewel from inventory
			GameManager.inventory.RemoveItem (GameManager.currentItem.name);

			//setting bool to avoid further placement
			GameManager.VarManager.SetBool ("JewelFixed", true);
			SoundManager.Instance.PlaySound (clip, false);
		}
	}
}
