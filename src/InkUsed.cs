/*
 * Turns on the text typer on Tmesh, moves Tmesh to z = -6 while keeping its x and y, and sets
 * InvisibleInkUsed to true.
 */
using UnityEngine;

public class InkUsed : Interaction
{
    public GameObject Tmesh;

    public override void Interact()
    {
        Tmesh.GetComponent<TextTyper>().enabled = true;
        Tmesh.transform.position = new Vector3(Tmesh.transform.position.x, Tmesh.transform.position.y, -6);
        GameManager.VarManager.SetBool("InvisibleInkUsed", true);
    }
}
