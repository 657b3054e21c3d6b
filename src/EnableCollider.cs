/*
 * When interacted with, enables go's BoxCollider2D only while the GameManager bool named by
 * checkVar reads false.
 */
using UnityEngine;

public class EnableCollider : Interaction
{

    public GameObject go;
    public string checkVar;
    public bool varValue;

    public override void Interact()
    {
        varValue = GameManager.VarManager.GetBool(checkVar);
        if (varValue == false)
        {
            go.GetComponent<BoxCollider2D>().enabled = true;
        }
    }
}
