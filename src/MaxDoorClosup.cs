/*
 * Unlocks the house. It switches to MaxHouseInt, saves MaxHouseOpened, plays aClip, and marks the
 * MaxhouseKey item used before removing it from the inventory.
 */
using UnityEngine;
using DG.Tweening;
using SmartLocalization;

public class MaxDoorClosup : Interaction
{
	public AudioClip aClip;

	public override void Interact ()
	{

		GameManager.SceneSwitch (Scenes.MaxHouseInt);
		GameManager.VarManager.SetBool ("MaxHouseOpened", true);
		SoundManager.Instance.PlaySound (aClip, false);


		GameManager.GetInvItem ("MaxhouseKey").used = true;
		GameManager.inventory.RemoveItem ("MaxhouseKey");

	}
}
