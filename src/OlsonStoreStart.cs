/*
 * On scene start, logs the screen name and fades in the help button.
 */
using UnityEngine;

public class OlsonStoreStart : MonoBehaviour
{
    void Start()
    {
        GA_Start.Instance.ScreenLog("Olson store room");
        GameManager.TurnOnMenu("HelpButton", 0.2f);
    }
}
