/*
 * Prepares the chest puzzle scene. Awake picks the main camera's starting GameCamera from saved
 * flags. Start logs the screen, shows the help button, and puts back the ready spider if the
 * filled pot was already used.
 */
using UnityEngine;

public class ChestPuzzleStart : MonoBehaviour {

	public GameCamera camChest,camDaya;
	public GameObject spiderReady;
	public Hotspot HSdayaClose,HSdayaOpen;
	// Use this for initialization

	void Awake () {

		// Once DayaOpened is set it wins over ChestPuzzleAttic; with neither set the current
		// camera is left unchanged.
		if (GameManager.VarManager.GetBool ("ChestPuzzleAttic") && !GameManager.VarManager.GetBool ("DayaOpened")) {
			Camera.main.GetComponent<MainCamera> ().currentCam = camChest;
		} else if (GameManager.VarManager.GetBool ("DayaOpened")) {
			Camera.main.GetComponent<MainCamera> ().currentCam = camDaya;
		}

	}

	void Start () {

		GA_Start.Instance.ScreenLog ("Puzzle Chest attic");
		GameManager.TurnOnMenu ("HelpButton",0.2f);

		if (GameManager.VarManager.GetBool ("FilledPotUsed")) {
			GameManager.inventory.RemoveItem ("FilledPot");
			spiderReady.GetComponent<SpriteRenderer> ().enabled = true;
			spiderReady.GetComponent<BoxCollider2D> ().enabled = true;
			HSdayaClose.TurnOff ();
			HSdayaOpen.TurnOff ();
		}
	}
}
