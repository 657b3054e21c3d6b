/*
 * Watches the cabinet's nine tagged buttons each frame and solves the puzzle once a set pattern is
 * pressed.
 */
using UnityEngine;

public class CheckButtonPuzzle : MonoBehaviour
{
    public Sprite buttonDown;
    public Interaction j;
    public AudioClip aClip;

    // Update is called once per frame
    void Update()
    {
        // Once the flag is set, the per-frame checks stop.
        if (GameManager.VarManager.GetBool("CabinetPuzzleBD"))
        {
            return;
        }
        // The solution is buttons 1, 5, 6 and 9 showing the down sprite and 2, 3, 4, 7 and 8 not
        // showing it. The buttons are looked up by tag every frame.
        if (GameObject.FindGameObjectWithTag("Btn1").GetComponent<SpriteRenderer>().sprite == buttonDown && GameObject.FindGameObjectWithTag("Btn5").GetComponent<SpriteRenderer>().sprite == buttonDown && GameObject.FindGameObjectWithTag("Btn6").GetComponent<SpriteRenderer>().sprite == buttonDown && GameObject.FindGameObjectWithTag("Btn9").GetComponent<SpriteRenderer>().sprite == buttonDown && GameObject.FindGameObjectWithTag("Btn2").GetComponent<SpriteRenderer>().sprite != buttonDown && GameObject.FindGameObjectWithTag("Btn3").GetComponent<SpriteRenderer>().sprite != buttonDown && GameObject.FindGameObjectWithTag("Btn4").GetComponent<SpriteRenderer>().sprite != buttonDown && GameObject.FindGameObjectWithTag("Btn7").GetComponent<SpriteRenderer>().sprite != buttonDown && GameObject.FindGameObjectWithTag("Btn8").GetComponent<SpriteRenderer>().sprite != buttonDown)
        {
            // The flag is set before the delayed call, so the next frame returns early and
            // puzzleDone is scheduled only once.
            GameManager.VarManager.SetBool("CabinetPuzzleBD", true);
            GameManager.VarManager.SetInt("HintItr", 0);
            HintSystem.hint = true;

            Invoke("puzzleDone",0.5f);
        }
    }

    /// <summary>
    /// After half a second, reveals the cabinet and honey sprites, plays the clip and runs the
    /// follow-up interaction.
    /// </summary>
    void puzzleDone()
    {
        GameObject.FindGameObjectWithTag("CabinetRegion").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.FindGameObjectWithTag("HoneyBottleS").GetComponent<SpriteRenderer>().enabled = true;
        SoundManager.Instance.PlaySound(aClip, false);
        j.Interact();
    }
}
