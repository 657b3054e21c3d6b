/*
 * Interact switches off every box collider and then every circle collider listed. It never turns
 * one on, and a null entry in either array would stop the loop.
 */
using UnityEngine;

public class ColliderEnableDisable : Interaction
{
    public BoxCollider2D[] boxCol2D;
    public CircleCollider2D[] circleCol2D;
    public override void Interact()
    {
        foreach(BoxCollider2D bc2d in boxCol2D)
        {
            bc2d.enabled = false;
        }

        foreach (CircleCollider2D cc2d in circleCol2D)
        {
            cc2d.enabled = false;
        }
    }
}
