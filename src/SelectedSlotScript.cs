/*
 * Shows the held item's icon in the selected slot and stores that item in GameManager.slotItem, so
 * a slot that starts later restores the same item in Start. A pointer press makes the item the
 * current item and enables the cursor.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;


public class SelectedSlotScript : MonoBehaviour, IBeginDragHandler, IDragHandler, IPointerDownHandler
{
    public Item item;

    /// <summary>
    /// Set in Start to the most recently started slot; instance and EmptySlot reach the slot
    /// through it.
    /// </summary>
    static SelectedSlotScript i;

    public static SelectedSlotScript instance
    {
        get
        {
            return i;
        }
    }

    public void OnDrag(PointerEventData eventData) { }

    public void OnPointerDown(PointerEventData eventData)
    {
        GameManager.currentItem = item;

        CursorUI.EnableCursor();

    }

    public void OnBeginDrag(PointerEventData eventData) {

    }


    void Start()
    {
        i = this;

        if(GameManager.slotItem == null)
        {
            GetComponent<Image>().enabled = false;
        }
        else
        {
            item = GameManager.slotItem;
            GetComponent<Image>().enabled = true;
            GetComponent<Image>().sprite = item.icon;
        }
    }

    public void UpdateSlot(Item i)
    {
        GetComponent<Image>().enabled = true;
        GetComponent<Image>().sprite = i.icon;
        item = i;
        GameManager.slotItem = i;
    }
     /// <summary>
     /// Does nothing if no slot has started yet; otherwise it hides the icon and clears the local
     /// item, while GameManager.slotItem keeps its value.
     /// </summary>
     public static void EmptySlot()
    {
        if(i == null)
        {
            return;
        }
        i.GetComponent<Image>().enabled = false;
        i.item = null;
    }
}
