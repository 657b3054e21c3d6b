/*
 * After an interaction, waits ten seconds, then runs the linked interaction and enables the box
 * collider on the given object.
 */
using UnityEngine;

public class ShowJewelPlate : Interaction {
    
    public Interaction j;

    public GameObject go;

    public override void Interact()
    {
        Invoke("ShowJewel", 10f);
    }

    void ShowJewel()
    {
        j.Interact();
        go.GetComponent<BoxCollider2D>().enabled = true;
    }
}
