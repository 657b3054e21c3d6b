/*
 * After a 0.02 s delay, restarts hints at step 0 if both the honey and the raw corn seeds are
 * picked.
 */
using UnityEngine;

public class CheckHoneyPicked : Interaction
{
    public override void Interact()
    {
        Invoke("checkItem", 0.02f);
    }
    void checkItem()
    {
        if (GameManager.GetInvItem("Honey").picked && GameManager.GetInvItem("CornSeedsRaw").picked)
        {
            GameManager.VarManager.SetInt("HintItr", 0);
            HintSystem.hint = true;
        }
    }
}
