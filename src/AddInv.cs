/*
 * Adds every listed item to the inventory, shows it in the InvButton menu's selected slot, flags
 * it picked and not used, and plays the attached clip.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using TelmeRix;

[System.Serializable]
public class AddInv : Interaction {
	public string[] itemname; //to pick

	public override void Interact()
	{	
		foreach(string iname in itemname){
			
			GameManager.inventory.AddItem (iname);
			GameManager.slotItem = GameManager.GetInvItem (iname);

			GameManager.GetMenu ("InvButton").GetComponentInChildren<SelectedSlotScript>().UpdateSlot(GameManager.slotItem);

			GameManager.GetInvItem (iname).picked = true;
			GameManager.GetInvItem (iname).used = false;
			// An unset SFX preference reads as an empty string, so sound plays unless the value is
			// exactly Off.
			if(PlayerPrefs.GetString("SFX")!="Off"){
				GetComponent<AudioSource>().PlayOneShot (GetComponent<AudioSource>().clip);
			}
			print ("Added to inv...");


		}

	}

}
