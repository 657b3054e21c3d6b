/*
 * Rebuilds the chest scene on load from a chain of progress flags. After ChestPuzzleAttic, the
 * three draggable parts lose their DragNRotSound. Each stage's interaction is sent Interact while
 * its flag is set and the next flag is not: i, then h, j and k, and l once FinalDayaOpened holds.
 * Because each test checks only two flags, several stages can run in that order. SendMessage with
 * default options requires some component on the target object to handle Interact.
 */
using UnityEngine;

public class RoomStartChestPuzzle : MonoBehaviour {

    public Interaction h;
    public Interaction i;
    public Interaction j;
    public Interaction k;
    public Interaction l;
    public GameObject go1;
    public GameObject go2;
    public GameObject go3;

    // Use this for initialization
    void Start () {

        if (GameManager.VarManager.GetBool("ChestPuzzleAttic")) {
            go1.GetComponent<DragNRotSound>().enabled = false;
            go2.GetComponent<DragNRotSound>().enabled = false;
            go3.GetComponent<DragNRotSound>().enabled = false;
        }

        if (GameManager.VarManager.GetBool("ChestPuzzleAttic") && GameManager.VarManager.GetBool("DayaOpened") == false)
        {
            i.SendMessage("Interact");
        }

        if (GameManager.VarManager.GetBool("DayaOpened") && GameManager.VarManager.GetBool("FilledPotUsed") == false)
        {
            h.SendMessage("Interact");
            
        }

        if (GameManager.VarManager.GetBool("FilledPotUsed") && GameManager.VarManager.GetBool("CloseTheDaya") == false)
        {
            j.SendMessage("Interact");
            
        }

        if (GameManager.VarManager.GetBool("CloseTheDaya") && GameManager.VarManager.GetBool("FinalDayaOpened") == false)
        {
            k.SendMessage("Interact");
            
        }

        if (GameManager.VarManager.GetBool("FinalDayaOpened"))
        {
            l.SendMessage("Interact");
        }
        
    }
}
