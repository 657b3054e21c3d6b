/*
 * Leaves this screen on Escape by fading to black and then loading scene build index 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BackToMainMenu : MonoBehaviour
{
    bool fading;
    void Awake()
    {
        GA_Start.Instance.ScreenLog("How to play");
    }
    // Update is called once per frame
    void Update()
    {
        // The fading flag stops repeated key frames from starting another fade while one is
        // running.
        if (Input.GetKey(KeyCode.Escape) && (!fading))
        {
            fading = true;
            CameraFade.StartAlphaFade(Color.black, false, 0.5f, FadeOutDone);
        }
    }

    void FadeOutDone()
    {
        fading = false;
        // Build index 1 is loaded by number, so the scene order in the build settings determines
        // the destination.
        SceneManager.LoadScene(1);
    }
}
