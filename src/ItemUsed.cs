/*
 * Sets the used flag on the inventory record named by itemname.
 */
using UnityEngine;

public class ItemUsed : Interaction {
    public string itemname;

    public override void Interact()
    {
        GameManager.GetInvItem(itemname).used = true;
    }
}
