/*
 * Records that one jewel was picked by setting its own flag.
 */
using UnityEngine;

public class AllJewelsPickedInt : Interaction
{

    public string jewelvarname;

    public override void Interact()
    {
        GameManager.VarManager.SetBool(jewelvarname, true);
        // Only when all three jewels report picked does it set "AllRawJewelsPicked", reset the
        // hint step to 0 and raise the hint flag.
        if (GameManager.GetInvItem("Jewel1").picked && GameManager.GetInvItem("Jewel2").picked && GameManager.GetInvItem("Jewel3").picked)
        {
            GameManager.VarManager.SetInt("HintItr", 0);
            HintSystem.hint = true;
            GameManager.VarManager.SetBool("Hint", false);
            GameManager.VarManager.SetBool("AllRawJewelsPicked", true);
        }
    }
}
