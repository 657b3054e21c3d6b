/*
 * When the scene starts, shows the help button and logs the first-floor screen.
 */
using UnityEngine;

public class FirstfloorStart : MonoBehaviour
{
	void Start ()
    {
        GameManager.TurnOnMenu("HelpButton", 0.2f);
        GA_Start.Instance.ScreenLog("First floor");
    }
}
