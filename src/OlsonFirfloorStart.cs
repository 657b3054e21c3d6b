/*
 * On scene start, logs the screen name and fades in the help button.
 */
using UnityEngine;

public class OlsonFirfloorStart : MonoBehaviour
{
    void Start()
    {
        GA_Start.Instance.ScreenLog("Olson first floor");
        GameManager.TurnOnMenu("HelpButton", 0.2f);
    }
}
