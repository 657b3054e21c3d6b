/*
 * Polls the done flags of four NumberPuzzle objects each frame. When all four are true, it sets
 * puzzleDone to stop further polling, stores CabPuzzleDone and calls i.Interact once.
 */
using UnityEngine;

public class CheckNumberPuzzle : MonoBehaviour
{
    public Interaction i;

    public GameObject obj1;
    public GameObject obj2;
    public GameObject obj3;
    public GameObject obj4;

    public bool b1;
    public bool b2;
    public bool b3;
    public bool b4;
    public bool puzzleDone;

    void Start()
    {

    }

    void Update()
    {
        // puzzleDone is public, so setting it in the inspector skips the check entirely.
        if (puzzleDone)
            return;

        b1 = obj1.GetComponent<NumberPuzzle>().done;
        b2 = obj2.GetComponent<NumberPuzzle>().done;
        b3 = obj3.GetComponent<NumberPuzzle>().done;
        b4 = obj4.GetComponent<NumberPuzzle>().done;

        if (b1 && b2 && b3 && b4)
        {
            puzzleDone = true;
            print("puzzle done.....");
            GameManager.VarManager.SetBool("CabPuzzleDone", true);
            i.Interact();
        }
    }
}
