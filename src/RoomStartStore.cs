/*
 * Logs the screen, shows the help button and rebuilds the store room from three flags checked in
 * order: ladder placed, cloth cut with the dagger, trapdoor opened. The trapdoor check runs last,
 * so its hidden lid overrides the lid that the dagger step shows.
 */
using UnityEngine;

public class RoomStartStore : MonoBehaviour {
	public Hotspot HSplaceladder, HSattic;
	public SpriteRenderer ladder, ladderLaying, completeCloth, tornCloth, cielingLid;
	
	void Start () {
		GA_Start.Instance.ScreenLog("Store room");
		GameManager.TurnOnMenu ("HelpButton", .2f);
		if (GameManager.VarManager.GetBool("TrapdoorLadderPlaced"))
        {
            ladder.color = new Color (1,1,1,1); 
            HSplaceladder.TurnOff();
		}
		if(GameManager.VarManager.GetBool("DaggerUsedOnCloth")){
			completeCloth.enabled = false;
			completeCloth.color = new Color (1,1,1,0);
			tornCloth.enabled = true;
			tornCloth.color = new Color (1,1,1,1);
			cielingLid.enabled = true;
			cielingLid.color = new Color (1,1,1,1);
		}
		if(GameManager.VarManager.GetBool("TrapdoorOpened")){
			tornCloth.enabled = true;
			tornCloth.color = new Color (1,1,1,1);
			cielingLid.enabled = false;
			cielingLid.color = new Color (1,1,1,0);
		}
	}
}
