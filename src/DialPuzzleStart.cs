/*
 * Logs the dial puzzle screen and shows the help button. If the puzzle was already solved, it runs
 * the linked interaction again.
 */
using UnityEngine;

public class DialPuzzleStart : MonoBehaviour {

	public Interaction i;

	// Use this for initialization
	void Start () {

		GA_Start.Instance.ScreenLog ("Puzzle Dial drawer");
		GameManager.TurnOnMenu ("HelpButton",0.2f);

		if (GameManager.VarManager.GetBool ("DialPuzzleDone"))
			i.Interact ();

	}
}
