/*
 * Forwards to j through SendMessage until CrowFlown is set, and after that it does nothing.
 */
using UnityEngine;

public class intEgg : Interaction
{
    public Interaction j;

    public override void Interact()    
    {
        if (GameManager.VarManager.GetBool("CrowFlown"))
        {
            return;          
        }
        else
        {
            j.SendMessage("Interact");
        }
    }
}
