/*
 * An Interaction that reads the bool named checkvar and forwards to i when it is true and to j
 * otherwise.
 */
using UnityEngine;

public class CheckVar : Interaction
{
    public Interaction i;
    public Interaction j;
    public string checkvar;
    public override void Interact()
    {
        if(GameManager.VarManager.GetBool(checkvar))
        {
            // SendMessage calls Interact on every component of i's GameObject that has that
            // method, not only on i.
            i.SendMessage("Interact");
        } 
        else
        {
            j.SendMessage("Interact");
        }
    }
}
