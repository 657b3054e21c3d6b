/*
 * Clears the used flag on the inventory record of each named item.
 */
using UnityEngine;

public class ItemNoUsed : Interaction
{
    public string[] itemname;

    public override void Interact()
    {
        foreach(string s in itemname)
        {
            GameManager.GetInvItem(s).used = false;
        }
    }
}
