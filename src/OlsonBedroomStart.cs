/*
 * On scene start, logs the screen name and fades in the help button.
 */
using UnityEngine;

public class OlsonBedroomStart : MonoBehaviour
{
    void Start ()
    {
        GA_Start.Instance.ScreenLog("Olson Bedroom");
        GameManager.TurnOnMenu("HelpButton", 0.2f);
    }
}
