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

        // A solved chest disables its three dials.
        if (GameManager.VariableManager.GetBool("ChestPuzzleAttic")) {
            go1.GetComponent<DragNRotSound>().enabled = false;
            go2.GetComponent<DragNRotSound>().enabled = false;
            go3.GetComponent<DragNRotSound>().enabled = false;
        }

        if (GameManager.VariableManager.GetBool("ChestPuzzleAttic") && GameManager.VariableManager.GetBool("DayaOpened") == false)
        {
            i.SendMessage("Interact");
        }

        if (GameManager.VariableManager.GetBool("DayaOpened") && GameManager.VariableManager.GetBool("FilledPotUsed") == false)
        {
            h.SendMessage("Interact");
            
        }

        if (GameManager.VariableManager.GetBool("FilledPotUsed") && GameManager.VariableManager.GetBool("CloseTheDaya") == false)
        {
            j.SendMessage("Interact");
            
        }

        if (GameManager.VariableManager.GetBool("CloseTheDaya") && GameManager.VariableManager.GetBool("FinalDayaOpened") == false)
        {
            k.SendMessage("Interact");
            
        }

        // The last stage has no later flag to stop it, so it runs on every entry once reached.
        if (GameManager.VariableManager.GetBool("FinalDayaOpened"))
        {
            l.SendMessage("Interact");
        }
        
    }
}
