/*
 * When interacted with, enables go's BoxCollider2D only when the GameManager bool named by
 * checkVar reads true.
 */
using UnityEngine;

public class EnableColliderSpider : Interaction
{

    public GameObject go;
    public string checkVar;
    public bool varValue;

    public override void Interact()
    {
        varValue = GameManager.VarManager.GetBool(checkVar);
        if (varValue)
        {
            go.GetComponent<BoxCollider2D>().enabled = true;
        }
    }
}
