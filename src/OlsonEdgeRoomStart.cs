/*
 * On start, logs the screen and shows the help button.
 */
using UnityEngine;

public class OlsonEdgeRoomStart : MonoBehaviour {

	public SpriteRenderer ladderGrill;
	// Use this for initialization
	void Start ()
	{
		GA_Start.Instance.ScreenLog("Olson Terrace scene");
		GameManager.TurnOnMenu("HelpButton", 0.2f);
		// Tints ladderGrill white once RopeLadderDone is set; otherwise it keeps its scene colour.
		if (GameManager.VarManager.GetBool("RopeLadderDone"))
			ladderGrill.color = Color.white;
		
	}

}
