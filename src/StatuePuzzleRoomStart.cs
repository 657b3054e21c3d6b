/*
 * On scene start, logs the screen and shows the help button. If the statue puzzle is done but the
 * pouch is not yet picked, it reruns the interaction and disables every statue collider.
 */
using UnityEngine;

public class StatuePuzzleRoomStart : MonoBehaviour {

    public Interaction i;
    public BoxCollider2D[] statueCols= new BoxCollider2D[4];
	// Use this for initialization
	void Start () {
        GA_Start.Instance.ScreenLog("Statue puzzle");
        GameManager.TurnOnMenu("HelpButton", 0.2f);

        if (GameManager.VarManager.GetBool("StatuePuzzleDone") && !GameManager.VarManager.GetBool("PouchPicked")) {
            i.Interact();
            foreach (BoxCollider2D b in statueCols) {

                b.enabled = false;
            }
        }
		
	}

}
