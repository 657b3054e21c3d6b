/*
 * Checks a symbol order among three RotateAround pieces. A piece is marked done when it stops
 * touching this object, but only in the order p1, then p2, then p3. Update finishes the puzzle
 * once when all three are done: it plays the sound, sets SymbolPuzzleDone and calls doneint.
 */
using UnityEngine;

public class CheckPiece : MonoBehaviour
{
    public GameObject p1;
    public GameObject p2;
    public GameObject p3;
    public Interaction doneint;

   

    private void OnCollisionExit2D(Collision2D other)
    {
        // Pieces are matched by name, and each of p1 to p3 needs a RotateAround. p1 counts only
        // while p2 and p3 are not done. So for the exits p1, p2, p1, the final exit of p1 resets
        // p1 to not done.
        if (other.gameObject.name == p1.name)
        {
            if (!p2.gameObject.GetComponent<RotateAround>().done && !p3.gameObject.GetComponent<RotateAround>().done)
            {
                other.gameObject.GetComponent<RotateAround>().done = true;
                
            }
            else
            {
                other.gameObject.GetComponent<RotateAround>().done = false;
                
            }
        }
        //---------------------

        if (other.gameObject.name == p2.name)
        {
            // p2 counts only after p1 and before p3. If p2 leaves first, it is set back to not
            // done.
            if (p1.gameObject.GetComponent<RotateAround>().done && !p3.gameObject.GetComponent<RotateAround>().done)
            {
                other.gameObject.GetComponent<RotateAround>().done = true;
            }
            else
            {
                other.gameObject.GetComponent<RotateAround>().done = false;
            }
        }
        //---------------------

        if (other.gameObject.name == p3.name)
        {
            // p3 needs both earlier pieces. For the exits p1, p2, p3, all three end up done.
            if (p1.gameObject.GetComponent<RotateAround>().done && p2.gameObject.GetComponent<RotateAround>().done)
            {
                other.gameObject.GetComponent<RotateAround>().done = true;
            }
            else
            {
                other.gameObject.GetComponent<RotateAround>().done = false;
            }
        }
    }
    private void Update()
    {
        // The flag makes the sound and doneint fire only once.
        if (GameManager.VarManager.GetBool("SymbolPuzzleDone")) { return; }

        if (p1.gameObject.GetComponent<RotateAround>().done && p2.gameObject.GetComponent<RotateAround>().done && p3.gameObject.GetComponent<RotateAround>().done)
        {
            if (PlayerPrefs.GetString("SFX") != "Off")
            {
                GetComponent<AudioSource>().Play();
            }
            GameManager.VarManager.SetBool("SymbolPuzzleDone",true);
            doneint.Interact();
        }
    }
}
