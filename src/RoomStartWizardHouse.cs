/*
 * Logs the screen, shows the help button and hides both sprites, large and small, of each powder
 * bottle whose green, red, blue or white powder has already been picked.
 */
using UnityEngine;

public class RoomStartWizardHouse : MonoBehaviour {
	public SpriteRenderer greenBottleS, greenBottleL, redBottleS, redBottleL, bluebottleS, blueBottleL, whiteBottleS, whiteBottleL;
	// Use this for initialization
	void Start () {
		GA_Start.Instance.ScreenLog("Wizard house (interior)");
 		GameManager.TurnOnMenu ("HelpButton", .2f);
 		if (GameManager.GetInvItem ("GreenPowder").picked){
			greenBottleL.enabled = false;
			greenBottleS.enabled = false;
		}
		if (GameManager.GetInvItem ("RedPowder").picked){
			redBottleL.enabled = false;
			redBottleS.enabled = false;
		}
		if (GameManager.GetInvItem ("BluePowder").picked){
			blueBottleL.enabled = false;
			bluebottleS.enabled = false;
		}
		if (GameManager.GetInvItem ("WhitePowder").picked){
			whiteBottleL.enabled = false;
			whiteBottleS.enabled = false;
		}
	}
}
