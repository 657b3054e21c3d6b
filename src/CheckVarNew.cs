/*
 * Like a two-way branch on the bool named checkvar, but it calls Interact directly on every entry
 * of i or of j, in array order. An empty array does nothing. Each call is followed by a log line.
 */
using UnityEngine;

public class CheckVarNew : Interaction
{
    public Interaction[] i;
    public Interaction[] j;
    public string checkvar;
    public override void Interact()
    {
        if (GameManager.VarManager.GetBool(checkvar))
        {
            foreach(Interaction inter in i)
            {               
                inter.Interact();
                print("true is running");

            }
        }
        else
        {
            foreach (Interaction inter in j)
            {
                inter.Interact();
                print("else is running");

            }
        }
    }
}
