/*
 * When interacted with, enables each listed object's CircleCollider2D, turns off the spider
 * hotspot, shows the spider sprite and removes Spider from the inventory.
 */
using UnityEngine;

public class EnableCircleColliders : Interaction
{
    public Hotspot HSspider;
    public SpriteRenderer spider;
    public Collider2D[] go;

    public override void Interact()
    {
        foreach (var x in go)
        {
            x.gameObject.GetComponent<CircleCollider2D>().enabled = true;
        }
        HSspider.TurnOff();
        spider.enabled = true;
        GameManager.inventory.RemoveItem("Spider");
    }
}
