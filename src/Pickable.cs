using UnityEngine;

/// <summary>
/// An item lying in a room: clicking it adds itemName to the inventory, marks it picked, shows it
/// in the selected slot and hides the object.
/// </summary>
public class Pickable : MonoBehaviour
{
    public string itemName;
    public AudioClip clip;

    void OnMouseDown()
    {
        GameManager.inventory.AddItem(itemName);
        GameManager.slotItem = GameManager.GetInvItem(itemName);
        GameManager.slotItem.picked = true;
        GameManager.slotItem.used = false;
        GameManager.GetMenu("InvButton").GetComponentInChildren<SelectedSlotScript>().UpdateSlot(GameManager.slotItem);
        SoundManager.Instance.PlaySound(clip, false);
        gameObject.SetActive(false);
    }
}
