/*
 * An Interaction that completes the scarecrow once the hat, helm, gloves and chest flags are all
 * true. It sets ScareCrowDone, turns on HintSystem.hint, clears Hint and resets HintItr to 0.
 */
using UnityEngine;

public class CheckScareCrow : Interaction
{ 
    public override void Interact()
    {
        // After ScareCrowDone is set, later calls do nothing, so the hint reset happens only once.
        if (GameManager.VarManager.GetBool("ScareCrowDone"))
        {
            return;
        }
        if (GameManager.VarManager.GetBool("HatDone") && 
            GameManager.VarManager.GetBool("HelmDone") &&
            GameManager.VarManager.GetBool("GlovesDone") &&
            GameManager.VarManager.GetBool("ChestDone"))
        {
            GameManager.VarManager.SetBool("ScareCrowDone",true);
            HintSystem.hint = true;
            GameManager.VarManager.SetBool("Hint", false);
            GameManager.VarManager.SetInt("HintItr", 0);
        }
    }
}
