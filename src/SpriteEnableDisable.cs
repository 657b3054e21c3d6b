/*
 * Interaction shows every renderer in spritesEnable, then hides every one in spritesDisable, so a
 * renderer listed in both ends up hidden.
 */
using UnityEngine;

public class SpriteEnableDisable : Interaction
{



    public SpriteRenderer[] spritesEnable;
    public SpriteRenderer[] spritesDisable;

    public override void Interact()
    {
        if (spritesEnable != null || spritesDisable != null){
        foreach (SpriteRenderer go in spritesEnable)
        {
            go.enabled = true;
        }
        foreach (SpriteRenderer go in spritesDisable)
        { 
        go.enabled = false;
        }
     }
    }
}
