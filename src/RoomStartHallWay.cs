/*
 * Logs the screen, shows the help button and rebuilds the hallway from saved state: used seeds
 * show the corn and a clickable jewel, and a finished keyhole shows the key and turns its hotspot
 * off.
 */
using UnityEngine;

public class RoomStartHallWay : MonoBehaviour {
	public GameObject plateJewel;
	public GameObject upperRoomKey;
	public SpriteRenderer corn;
	public Hotspot HSseedPlate;
	public Hotspot HSkeyHole;
	void Start () {
		GA_Start.Instance.ScreenLog("Hallway");
 		GameManager.TurnOnMenu ("HelpButton", .2f);
		if (GameManager.VarManager.GetBool("SeedsUsed") && !GameManager.GetInvItem("Jewel1").picked) {
			corn.enabled = true;
			HSseedPlate.TurnOff();
			plateJewel.GetComponent<SpriteRenderer>().enabled = true;
			plateJewel.GetComponent<BoxCollider2D>().enabled = true;
		} else if(GameManager.GetInvItem ("Jewel1").picked){
			HSseedPlate.TurnOff();
			corn.enabled = true;
		}
		if(GameManager.VarManager.GetBool("KeyHoleKeyDone")){
			upperRoomKey.GetComponent<SpriteRenderer>().enabled = true;
			upperRoomKey.GetComponent<CircleCollider2D>().enabled = true;
			HSkeyHole.TurnOff();
		}
	}
}
