/*
 * On scene start, logs the mailbox puzzle screen and turns on the help button menu.
 */
using UnityEngine;
using SmartLocalization;
using DG.Tweening;
public class MailboxPuzzleStart : MonoBehaviour {
	// Use this for initialization
	void Start () {
		GA_Start.Instance.ScreenLog("Puzzle Mailbox");
		GameManager.TurnOnMenu (Menu.HelpButton, 0.2f);
	}
}
