/*
 * Gives each dial a random starting rotation and asks the chest puzzle check to run after every
 * left-button release.
 */
using UnityEngine;

public class PuzzlePieces : MonoBehaviour
{

    Rigidbody2D rb;
    public CheckChestPuzzle puzzleCheck;


    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        rb.rotation = Random.Range(0, 360);
    }

    private void Update()
    {
        if (Input.GetMouseButtonUp(0))
        {

            puzzleCheck.CheckPuzzle();
        }
    }
}
