/*
 * Opens the bedroom with the key: switches scene, sets "BedroomOpened", removes the key from the
 * inventory and plays a sound.
 */
using UnityEngine;

public class Bedroom : Interaction
{
    public AudioClip aClip;
    public override void Interact()
    {
        GameManager.SceneSwitch("Bedroom");
        GameManager.VarManager.SetBool("BedroomOpened", true);
        GameManager.inventory.RemoveItem("BedroomKey");
        SoundManager.Instance.PlaySound(aClip, false);
    }
}
