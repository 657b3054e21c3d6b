/*
 * On interaction, sets the named variable to true and then switches to the named scene.
 */
using UnityEngine;

public class SceneInt : Interaction
{

    public string G_var;
    public string Scene;
    public override void Interact()
    {
        GameManager.VarManager.SetBool(G_var, true);
        GameManager.SceneSwitch(Scene);

    }
}
