/*
 * Sets the named bool variable to true, then switches to the named scene.
 */
using UnityEngine;

public class AfterConversation : Interaction
{
    public string sceneName;
    public string varName;

    public override void Interact()
    {
        GameManager.VarManager.SetBool(varName, true);
        GameManager.SceneSwitch(sceneName);
    }
}
