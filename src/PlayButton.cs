/*
 * Holds a scene name, but its Interact and Update do nothing.
 */
using UnityEngine;

public class PlayButton : Interaction {

    public string sceneName;

    public override void Interact()
    {
    }

    void Update()
    {
    }
}
