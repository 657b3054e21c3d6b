/*
 * Solves the store safe when the four knobs reach set values, then runs the linked interaction
 * after a delay.
 */
using UnityEngine;

public class CheckSafePuzzle : MonoBehaviour
{

    public GameObject knob1, knob2, knob3, knob4;
    public Interaction i;
    public AudioClip aClip;

    void Update()
    {
        if (GameManager.VarManager.GetBool("StorePuzzleDone"))
        {
            return;
        }
        // The required knob values are 135, 90, 0 and 45 for knobs one to four, read from each
        // Rotateknob's i field.
        if (knob1.GetComponent<Rotateknob>().i == 135 && knob2.GetComponent<Rotateknob>().i == 90 && knob3.GetComponent<Rotateknob>().i == 0 && knob4.GetComponent<Rotateknob>().i == 45)
        {
            // The flag is set first so later frames return early and the success steps run once.
            GameManager.VarManager.SetBool("StorePuzzleDone", true);
            SoundManager.Instance.PlaySound(aClip, false);
            // Invoke looks up "Interact" by name on the linked component and calls it half a
            // second later.
            i.Invoke("Interact", 0.5f);
        }
    }
}
