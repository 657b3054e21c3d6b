/*
 * Swaps the Wood item for FiredWood, marks Wood as used and plays the assigned clip.
 */
using UnityEngine;

public class Fires : Interaction {
	public AudioClip _clip;

	public override void Interact()
	{
		GameManager.inventory.RemoveItem("Wood");
		GameManager.inventory.AddItem ("FiredWood");
        GameManager.GetInvItem("Wood").used = true;
        SoundManager.Instance.PlaySound (_clip, false);
	}
}
