/*
 * Switches back to the "WizardLab" scene when interacted with.
 */
using UnityEngine;

public class BackToWizardLab : Interaction
{
    public override void Interact()
    {
        GameManager.SceneSwitch("WizardLab");
    }
}
