/*
 * Logs the screen and shows the help button; if the spider was used on the gate it runs i and
 * makes the spider opaque, otherwise a picked spider is removed and re-added to the inventory.
 */
using UnityEngine;

public class RoomStartSpiderPuzzle : MonoBehaviour {
    public Interaction i;
    public SpriteRenderer spider;
    // Use this for initialization
    void Start () {
		GA_Start.Instance.ScreenLog("Spider Puzzle");
        GameManager.TurnOnMenu ("HelpButton", .2f);
        if (GameManager.VarManager.GetBool("SpiderUsedOnGate"))
        {
            i.SendMessage("Interact");
            spider.color = new Color(1, 1, 1, 1);
        }
        else if (GameManager.GetInvItem("Spider").picked)
        {
            GameManager.inventory.RemoveItem("Spider");
            GameManager.inventory.AddItem("Spider");
        }
    }
}
