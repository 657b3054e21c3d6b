/*
 * Sets the hint step when the bedroom key is picked: step 3 if both MedalFire and MedalPaw are
 * held, step 2 otherwise.
 */
using UnityEngine;
using UnityEngine.UI;
using SmartLocalization;
public class OnBedroomKeyPick : Interaction
{

    public override void Interact()
    {
        if(GameManager.inventory.Contains("MedalFire") &&GameManager.inventory.Contains("MedalPaw"))
        {
            GameManager.VarManager.SetInt("HintItr", 3);
        }
        else
        {
            GameManager.VarManager.SetInt("HintItr", 2); 
        }
    }
  
  
}
