/*
 * Moves the hint cycle to step 4 only when MedalPaw, MedalFire and MedalSun are all held;
 * otherwise HintItr is left as it was.
 */
using UnityEngine;
using UnityEngine.UI;
using SmartLocalization;
public class OnPouchPick : Interaction
{
    
    public override void Interact()
    {
        if(GameManager.inventory.Contains("MedalPaw")&&GameManager.inventory.Contains("MedalFire")&&GameManager.inventory.Contains("MedalSun"))
        GameManager.VarManager.SetInt("HintItr", 4);
    }
}
