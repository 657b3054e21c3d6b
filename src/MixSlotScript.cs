/*
 * A UI drop target for combining two inventory items. Dropping an item on an empty slot shows its
 * icon and stores it. A second item whose combineID equals the stored item's ID triggers Combine
 * and speaks the stored item's combine description. Any other item speaks a refusal instead. After
 * a combine or a refusal, the slot is cleared and made transparent. Drops with no current item are
 * ignored.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using SmartLocalization;


public class MixSlotScript : MonoBehaviour, IDropHandler
{

    public Item slotItem;

    // Use this for initialization
    void Start ()
    {

        slotItem = null;


    }
	
	// Update is called once per frame
	void Update ()
    {
		
	}

    /// <summary>
    /// Either input ID being negative aborts the whole combine. Each input that is found and not
    /// flagged retainAfterCombine is marked used and removed from the inventory. The result, if
    /// found, is marked picked and added.
    /// </summary>
    public void Combine(int ID1, int ID2, int resultID) {
        if (ID1 < 0 || ID2 < 0)
        {
            return;
        }

        if (GameManager.GetInvItem(ID1) != null && GameManager.GetInvItem(ID1).retainAfterCombine == false)
        {
            GameManager.GetInvItem(ID1).used = true;
            GameManager.inventory.RemoveItem(ID1);
        }

        if (GameManager.GetInvItem(ID2) != null && GameManager.GetInvItem(ID2).retainAfterCombine == false)
        {
            GameManager.GetInvItem(ID2).used = true;
            GameManager.inventory.RemoveItem(ID2);
        }

        if (GameManager.GetInvItem(resultID) != null)
        {
            GameManager.GetInvItem(resultID).picked = true;
            GameManager.inventory.AddItem(resultID);
        }
    }

    public void OnDrop(PointerEventData eventData)
    {

        if (GameManager.currentItem == null)
        {
            return;
        }

        if (slotItem == null)
        {
            GetComponent<Image>().color = Color.white;
            GetComponent<Image>().sprite = GameManager.currentItem.icon;
            slotItem = GameManager.currentItem;
        }
        else if (GameManager.currentItem.combineID == slotItem.ID)
        {

            // The result comes from the stored slot item's resultID, not from the dropped item's.
            Combine(GameManager.currentItem.ID, slotItem.ID, slotItem.resultID);
            GameManager.PlaySpeech(LanguageManager.Instance.GetTextValue(slotItem.combineDiscription), true);
            GetComponent<Image>().color = Color.clear;
            slotItem = null;
        }
        else
        {
            GameManager.PlaySpeech(LanguageManager.Instance.GetTextValue("Loc.CantCombine"), true);
            GetComponent<Image>().color = Color.clear;
            slotItem = null;
        }

    }





}
