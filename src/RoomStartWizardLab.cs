/*
 * Logs the screen, shows the help button and restores the lab from eight flags. Each used bottle
 * shows its large and small water sprites, makes the large one opaque and turns off its hotspot.
 * Each finished knob copies the position and rotation of its knob transform onto the matching
 * beker knob, so it appears already set.
 */
using UnityEngine;

public class RoomStartWizardLab : MonoBehaviour {
	public SpriteRenderer GwaterL, GwaterS, RwaterL, RwaterS, BwaterL, BwaterS, WwaterS, WwaterL;
	public Hotspot HSgreenBottle, HSblueBottle, HSredBottle, HSwhiteBottle;
	public Transform knobRed, knobGreen, knobWhite, knobBlue, bekerKnobRed, bekerKnobGreen, bekerKnobBlue, bekerKnobWhite;
	// Use this for initialization
	void Start () {
		GA_Start.Instance.ScreenLog("Wizard lab");
		GameManager.TurnOnMenu ("HelpButton", .2f);
		if(GameManager.VarManager.GetBool("GreenBottleUsed")){
			GwaterL.enabled = true;
			GwaterS.enabled = true;
			// Only the large sprite's colour is set; the small one keeps whatever alpha it already
			// has.
			GwaterL.color = new Color (1,1,1,1);
			HSgreenBottle.TurnOff();
		}
		if(GameManager.VarManager.GetBool("RedBottleUsed")){
			RwaterL.enabled = true;
			RwaterS.enabled = true;
			RwaterL.color = new Color (1,1,1,1);
			HSredBottle.TurnOff();
		}
		if(GameManager.VarManager.GetBool("BlueBottleUsed")){
			BwaterL.enabled = true;
			BwaterS.enabled = true;
			BwaterL.color = new Color (1,1,1,1);
			HSblueBottle.TurnOff();
		}
		if(GameManager.VarManager.GetBool("WhiteBottleUsed")){
			WwaterL.enabled = true;
			WwaterS.enabled = true;
			WwaterL.color = new Color (1,1,1,1);
			HSwhiteBottle.TurnOff();
		}
		// Copying rotation as well as position keeps the beker knob at the knob's angle.
		if(GameManager.VarManager.GetBool("GreenKnobDone")){
			bekerKnobGreen.position = knobGreen.position;
			bekerKnobGreen.rotation = knobGreen.rotation;
		}
		if(GameManager.VarManager.GetBool("WhiteKnobDone")){
			bekerKnobWhite.position = knobWhite.position;
			bekerKnobWhite.rotation = knobWhite.rotation;
		}
		if(GameManager.VarManager.GetBool("BlueKnobDone")){
			bekerKnobBlue.position = knobBlue.position;
			bekerKnobBlue.rotation = knobBlue.rotation;
		}
		if(GameManager.VarManager.GetBool("RedKnobDone")){
			bekerKnobRed.position = knobRed.position;
			bekerKnobRed.rotation = knobRed.rotation;
		}
	}
}
