/*
 * Once the red, blue, green and white knob flags are all set, marks "AllKnobsDone" and restarts
 * hints at step 0 with the hint flag raised.
 */
using UnityEngine;

public class AllKnobsDone : Interaction
{
    public override void Interact()
    {
        if (GameManager.VarManager.GetBool("RedKnobDone") && GameManager.VarManager.GetBool("BlueKnobDone") && GameManager.VarManager.GetBool("GreenKnobDone") && GameManager.VarManager.GetBool("WhiteKnobDone"))
        {
            GameManager.VarManager.SetBool("AllKnobsDone", true);
            GameManager.VarManager.SetInt("HintItr", 0);
            HintSystem.hint = true;
            GameManager.VarManager.SetBool("Hint", false);
        }
    }
}
