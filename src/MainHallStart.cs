using UnityEngine;
using DG.Tweening;

/// <summary>
/// On scene start, turns on the help button, logs the main hall screen and calls
/// GameManager.SetStates.
/// </summary>
public class MainHallStart : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		GameManager.TurnOnMenu( Menu.HelpButton, 0.2f );
		GA_Start.Instance.ScreenLog("House Main hall");
		GameManager.SetStates ();
	}
}
