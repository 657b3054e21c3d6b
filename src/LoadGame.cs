/*
 * Starts the scene music with a 0.5 s fade, loads the save, calls ReEnableHint after 5 s and calls
 * PlayStart.
 */
using UnityEngine;

public class LoadGame : Interaction {

    public AudioClip bgmScene;

    public override void Interact()
    {
        PlayMusic.instance.PlayBGM(bgmScene, 0.5f);
        SaveSystem.Load();
        GameManager.i.Invoke("ReEnableHint", 5f);
        GA_Start.Instance.PlayStart();
    }
    
}
