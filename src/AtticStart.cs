/*
 * On entering the attic, logs the screen and shows the help button. Only the first visit sets the
 * reached flag and restarts hints at step 0.
 */
using UnityEngine;

public class AtticStart : MonoBehaviour
{
    void Start()
    {
        GA_Start.Instance.ScreenLog("Attic");
        GameManager.TurnOnMenu("HelpButton", 0.2f);

        // Later visits return here, so the hint reset happens once.
        if (GameManager.VarManager.GetBool("ReachedToAttic"))
        {
            return;
        }
        GameManager.VarManager.SetBool("ReachedToAttic", true);
        GameManager.VarManager.SetInt("HintItr", 0);
        HintSystem.hint = true;
    }
}
