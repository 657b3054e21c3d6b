/*
 * Interact spawns a copy of go and destroys the object named BgMusic if the scene has one.
 */
using UnityEngine;

public class CreateObject : Interaction
{
    public GameObject go;

    public override void Interact()
    {
        Instantiate(go);
        if (GameObject.Find("BgMusic"))
        {
            Destroy(GameObject.Find("BgMusic"));
        }
    }
}
