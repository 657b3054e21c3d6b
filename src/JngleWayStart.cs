/*
 * On scene start, turns on the help button menu and logs the Jungle way screen through GA_Start.
 */
using UnityEngine;
using SmartLocalization;
using DG.Tweening;
public class JngleWayStart : MonoBehaviour {
	// Use this for initialization
	void Start () {
		GameManager.TurnOnMenu (Menu.HelpButton, 0.2f);
        GA_Start.Instance.ScreenLog("Jungle way");

	}
}
