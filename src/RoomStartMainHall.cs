/*
 * When AllMedalsPlaced is set, gives go1 through go4 the sprites sp1 through sp4 and runs
 * interaction j; otherwise it only prints a message.
 */
using UnityEngine;

public class RoomStartMainHall : MonoBehaviour {
    public GameObject go1, go2, go3, go4;
    public Sprite sp1, sp2, sp3, sp4;
    public Interaction j;
    void Start()
    {
        GA_Start.Instance.ScreenLog("MainHall");
        if (GameManager.VarManager.GetBool("AllMedalsPlaced"))
        {
            go1.GetComponent<SpriteRenderer>().sprite = sp1;
            go2.GetComponent<SpriteRenderer>().sprite= sp2;
            go3.GetComponent<SpriteRenderer>().sprite = sp3;
            go4.GetComponent<SpriteRenderer>().sprite = sp4;
            j.Interact();
        }
        else {
            print("else is running.....");
        }
    }
}
