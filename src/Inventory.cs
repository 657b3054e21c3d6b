using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The items the player holds, on the GameManager object. Items are the item database's own
/// objects, added by name or ID, each at most once, and marked picked as they are added; an item
/// removed while it shows in the selected slot leaves the slot too. newItems keeps the items set
/// aside while a chapter is played without them.
/// </summary>
public class Inventory : MonoBehaviour
{
    public List<Item> items = new List<Item>();
    public List<Item> newItems = new List<Item>();

    public void AddItem(string name)
    {
        Add(GameManager.GetInvItem(name));
    }

    public void AddItem(int id)
    {
        Add(GameManager.GetInvItem(id));
    }

    public void RemoveItem(string name)
    {
        Remove(item => item.name == name);
    }

    public void RemoveItem(int id)
    {
        Remove(item => item.ID == id);
    }

    public bool Contains(string name)
    {
        return items.Exists(item => item.name == name);
    }

    void Add(Item item)
    {
        if (item == null || items.Contains(item)) return;
        item.picked = true;
        items.Add(item);
        UpdateStrip();
    }

    void Remove(System.Predicate<Item> match)
    {
        items.RemoveAll(match);
        if (GameManager.slotItem != null && match(GameManager.slotItem))
        {
            GameManager.slotItem = null;
            SelectedSlotScript.EmptySlot();
        }
        UpdateStrip();
    }

    /// <summary>
    /// Shows the change in the inventory strip of the current scene, once it has started.
    /// </summary>
    static void UpdateStrip()
    {
        if (SizeChange.Instance != null) SizeChange.Instance.UpateInventory();
    }
}
