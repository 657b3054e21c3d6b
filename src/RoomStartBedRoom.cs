/*
 * On entering the bedroom, logs the screen and shows the help button. The cabinet region shows
 * only once CabinetPuzzleBD is set. The honey bottle shows only when that flag is set and Honey is
 * not yet picked.
 */
using UnityEngine;

public class RoomStartBedRoom : MonoBehaviour {

    public SpriteRenderer cabinetRegion;
    public SpriteRenderer honeyBottleS;
    // Use this for initialization
    void Start () {

        GA_Start.Instance.ScreenLog("Bedroom");
        GameManager.TurnOnMenu("HelpButton" , 0.2f);
        if (GameManager.VarManager.GetBool("CabinetPuzzleBD"))
        {
            cabinetRegion.enabled = true;
        }
        
        else
        {
            cabinetRegion.enabled = false;
        }


        if (GameManager.VarManager.GetBool("CabinetPuzzleBD") && !GameManager.GetInvItem("Honey").picked)
        {
            honeyBottleS.enabled = true;
        }
        else
        {
            honeyBottleS.enabled = false;
        }
    }
}
