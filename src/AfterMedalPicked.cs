/*
 * Moves the hint step to 3 once both the named medal and the bedroom key are in the inventory.
 */
using UnityEngine;

public class AfterMedalPicked : Interaction
{
    public string medalname;

    public override void Interact()
    {
        if (GameManager.inventory.Contains(medalname) && GameManager.inventory.Contains("BedroomKey"))
        {
            GameManager.VarManager.SetInt("HintItr", 3);
        }
    }

}
