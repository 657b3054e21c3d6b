/*
 * Logs the screen, shows the help button and enables go's polygon collider once all knobs are
 * done. Each of Jewel1, Jewel2 and Jewel3 that is marked used while its paired PurpleJewel,
 * PinkJewel or BrownJewel is not yet picked gets removed, re-added to the inventory and has used
 * cleared.
 */
using UnityEngine;

public class RoomstartJewelPuzzle : MonoBehaviour {
public GameObject go, jewelF;
public Hotspot hSpot;
public Sprite grayJ;
public SpriteRenderer jewelFsR;
// Use this for initialization
	void Start () {
		GA_Start.Instance.ScreenLog("Puzzle Colorizer");
		GameManager.TurnOnMenu ("HelpButton", .2f);
		if (GameManager.VarManager.GetBool ("AllKnobsDone"))
			go.GetComponent<PolygonCollider2D>().enabled = true;
		if (GameManager.GetInvItem ("Jewel1").used && !GameManager.GetInvItem("PurpleJewel").picked) {
			GameManager.inventory.RemoveItem("Jewel1");
			GameManager.inventory.AddItem("Jewel1");
			GameManager.GetInvItem ("Jewel1").used = false;
		}
		if (GameManager.GetInvItem ("Jewel2").used && !GameManager.GetInvItem ("PinkJewel").picked) {
			GameManager.inventory.RemoveItem("Jewel2");
			GameManager.inventory.AddItem("Jewel2");
			GameManager.GetInvItem ("Jewel2").used = false;
			}
		if (GameManager.GetInvItem ("Jewel3").used && !GameManager.GetInvItem ("BrownJewel").picked) {
			GameManager.inventory.RemoveItem("Jewel3");
			GameManager.inventory.AddItem("Jewel3");
			GameManager.GetInvItem ("Jewel3").used = false;
			}
	}
}
