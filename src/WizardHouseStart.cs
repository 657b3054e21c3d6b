/*
 * On Start, shows the help button and logs a screen name through GA_Start.
 */
using UnityEngine;

public class WizardHouseStart : MonoBehaviour {

	void Start () {
		GameManager.TurnOnMenu ("HelpButton", 0.2f);
		GA_Start.Instance.ScreenLog ("Wizard house (Ext)");
	}
}
