/*
 * On entering the kitchen, turns on the help button and logs the screen. While UpperRoomOpened is
 * unset, it sets the state to House_UpperRoomLocked; otherwise it leaves the state unchanged.
 */
using UnityEngine;
using DG.Tweening;
using SmartLocalization;

public class KitchenStart : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GameManager.TurnOnMenu( Menu.HelpButton, 0.2f );
		GA_Start.Instance.ScreenLog("Kitchen");
      if(!GameManager.VarManager.GetBool("UpperRoomOpened")){
         GameManager.VarManager.state = GameState.House_UpperRoomLocked;
      }
	}
}
