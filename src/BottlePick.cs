/*
 * Picks up a bottle by setting its configured flag and hiding both of its sprites.
 */
using UnityEngine;

public class BottlePick : Interaction
{

    public SpriteRenderer bottleB, bottleS;
    public string varTrue;

    public override void Interact()
    {
        GameManager.VarManager.SetBool(varTrue, true);
        bottleB.enabled = false;
        bottleS.enabled = false;
    }
}
