/*
 * Logs the screen, shows the help button and reveals the mailbox region once MailBoxOpened is set.
 */
using UnityEngine;

public class RoomStartMaxHouse : MonoBehaviour {
	public SpriteRenderer mailBoxRegion;
	void Start () {
		GA_Start.Instance.ScreenLog("Max house(ext)");
		GameManager.TurnOnMenu ("HelpButton", .2f);
		if(GameManager.VarManager.GetBool("MailBoxOpened")){
			mailBoxRegion.enabled = true;
		}
	}
}
