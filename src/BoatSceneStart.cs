/*
 * On entering the boat scene, shows the help button and logs the screen.
 */
using UnityEngine;

public class BoatSceneStart : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        GameManager.TurnOnMenu("HelpButton", 0.2f);
        GA_Start.Instance.ScreenLog("Boat scene");
    }

}
