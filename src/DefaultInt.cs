/*
 * If the bool named G_var is true, Interact switches to the scene named Scene; otherwise it hands
 * off to i.
 */
using UnityEngine;

public class DefaultInt : Interaction
{
    public Interaction i;
    public string G_var;
    public string Scene;
    public override void Interact()
    {
        if(GameManager.VarManager.GetBool(G_var))
        {
            GameManager.SceneSwitch(Scene);
        }
        else
        {
            i.Interact();
        }
    }
}
