/*
 * On puzzle scene start, turns on help and hides the HUD. Unless all medals are placed, it removes
 * and re-adds to the inventory each medal flagged both picked and used.
 */
using DG.Tweening;
using UnityEngine;

public class MedallianPuzzleStart : MonoBehaviour {

	// Use this for initialization
	void Start () {
      GA_Start.Instance.ScreenLog("Puzzle Medalion");
      GameManager.TurnOnMenu( Menu.HelpButton, 0.2f );
		GameManager.TurnOffMenu( Menu.HUD, 0.2f );
		if (GameManager.VarManager.GetBool ("AllMedalsPlaced")) {
			return;
		}
		//if the medal is  already picked there will no need to refresh the medallian puzzle again
		if (GameManager.GetInvItem ("MedalSun").picked && GameManager.GetInvItem ("MedalSun").used) {
			GameManager.inventory.RemoveItem ("MedalSun");
			GameManager.inventory.AddItem ("MedalSun");
		}
		if (GameManager.GetInvItem ("MedalDragon").picked && GameManager.GetInvItem ("MedalDragon").used) {
			GameManager.inventory.RemoveItem ("MedalDragon");
			GameManager.inventory.AddItem ("MedalDragon");
		}
		if (GameManager.GetInvItem ("MedalPaw").picked && GameManager.GetInvItem ("MedalPaw").used) {
			GameManager.inventory.RemoveItem ("MedalPaw");
			GameManager.inventory.AddItem ("MedalPaw");
		}
		if (GameManager.GetInvItem ("MedalFire").picked && GameManager.GetInvItem ("MedalFire").used) {
			GameManager.inventory.RemoveItem ("MedalFire");
			GameManager.inventory.AddItem ("MedalFire");
		} else {

		}
	}
}
