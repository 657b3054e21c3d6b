/*
 * After the egg is picked, updates the game states and restarts hint progress at step 0 with the
 * hint flag raised.
 */
using UnityEngine;

public class AffterEggPicked : Interaction
{

    public override void Interact()
    {
        GameManager.SetStates();
        HintSystem.hint = true;
        GameManager.VarManager.SetBool("Hint", false);
        GameManager.VarManager.SetInt("HintItr", 0);
    }


}
