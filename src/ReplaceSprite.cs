/*
 * Sets go's sprite to spr, and does nothing if either is unassigned.
 */
using UnityEngine;

public class ReplaceSprite : Interaction
{

    public GameObject go;
    public Sprite spr;

    public override void Interact()
    {
        if (spr != null && go != null)
        {
            go.GetComponent<SpriteRenderer>().sprite = spr;
        }
    }
}
