/*
 * For each name, the item is removed from the inventory, the display is refreshed, the selected
 * slot is cleared and the item is marked used.
 */
using UnityEngine;

public class RemoveInv : Interaction {

    public string[] itemname;

    public override void Interact()
    {
        foreach (string s in itemname)
        {
            GameManager.inventory.RemoveItem(s);
            SizeChange.Instance.UpateInventory();
            GameManager.slotItem = null;
            SelectedSlotScript.EmptySlot();

            GameManager.GetInvItem(s).used = true;
        }
        
    }
}
