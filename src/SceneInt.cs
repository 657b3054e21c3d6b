using UnityEngine;

public class SceneInt : Interaction
{

    public string G_var;
    public string Scene;
    public override void Interact()
    {
        GameManager.VariableManager.SetBool(true, G_var);
        GameManager.SceneSwitch(Scene);

    }
}
