/*
 * On interaction, switches to the named scene and then plays the assigned clip through the sound
 * manager.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneSwitch : Interaction {

    public string name;

    public AudioClip _clip;

    public override void Interact()
    {
      GameManager.SceneSwitch(name);


        SoundManager.Instance.PlaySound(_clip, false);

        }
    
}
