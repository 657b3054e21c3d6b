/*
 * Logs the screen, shows the help button and restores the room: used invisible ink reveals four
 * marks at half alpha, and a used blue-eye jewel turns fully opaque with the missing-jewel hotspot
 * turned off.
 */
using UnityEngine;

public class RoomStartMaxHouseInt : MonoBehaviour {
	public GameObject TMesh;
	public SpriteRenderer tMash1, tMash2, tMash3, tMash4, jewel;
	public Hotspot missingJewel;
	// Use this for initialization
	void Start () {
		GameManager.TurnOnMenu ("HelpButton", .2f);
		GA_Start.Instance.ScreenLog("Max room (interior)");
		if(GameManager.VarManager.GetBool("InvisibleInkUsed")){
        	tMash1.enabled = true;
			tMash1.color = new Color(1,1,1,.5f);
        	tMash2.enabled = true;
        	tMash2.color = new Color(1,1,1,.5f);
        	tMash3.enabled = true;
        	tMash3.color = new Color(1,1,1,.5f);
        	tMash4.enabled = true;
        	tMash4.color = new Color(1,1,1,.5f);
		}
		if(GameManager.VarManager.GetBool("BlueEyeJewelUsed")){
			jewel.color = new Color(1,1,1,1);
			missingJewel.TurnOff();
		}
	}
}
