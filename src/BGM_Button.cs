/*
 * A UI toggle for background music that stores "On" or "Off" in PlayerPrefs and uses a red bar to
 * show the muted state.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class BGM_Button : MonoBehaviour, IPointerUpHandler
{
    public AudioClip clip;
    public GameObject redbar;
    // Use this for initialization
    void Start()
    {
        // An unset key reads as an empty string, so the first run defaults to "On".
        if (PlayerPrefs.GetString("BGM").Length == 0)
        {
            PlayerPrefs.SetString("BGM", "On");
        }
        if (PlayerPrefs.GetString("BGM") == "Off")
        {
            redbar.SetActive(true);
        }
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        // The bar's active state is the toggle's current value: visible means muted, so a press
        // turns the music on and hides the bar, or the reverse.
        if (redbar.activeInHierarchy)
        {
            PlayerPrefs.SetString("BGM", "On");
            PlayMusic.instance.PlayBGM(clip, 0.5f);
            redbar.SetActive(false);
            // Saving right away keeps the choice even if the app exits without a normal shutdown.
            PlayerPrefs.Save();
        }
        else
        {
            PlayerPrefs.SetString("BGM", "Off");
            PlayMusic.instance.StopBGM(0.5f);
            redbar.SetActive(true);
            PlayerPrefs.Save();
        }
        print(PlayerPrefs.GetString("BGM"));
    }

    // Update is called once per frame
    void Update()
    {

    }
}
