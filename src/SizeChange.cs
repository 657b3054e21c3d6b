/*
 * Lays out the inventory bar. Each child of this object is a slot, and the bar is 98 units wide
 * per held item. InitInventory runs on Start: it names and hides every slot, then fills one slot
 * per inventory item, in order, with its icon and Item. UpateInventory repeats this fill after the
 * inventory changes. The static Instance exposes the most recently started object.
 */
using UnityEngine;
using UnityEngine.UI;

public class SizeChange : MonoBehaviour 
{
	public GameObject slot;
	/// <summary>
	/// Set in Start, so Instance is null until some SizeChange has started.
	/// </summary>
	private static volatile SizeChange instance = null;
	// Use this for initialization
	void Start () {
		instance = this;
		InitInventory();
	}

	public void UpateInventory()
	{
		for (int i = 0; i < transform.childCount; i++)// inventorye itemslerin enabled imageleri false yapıper
		{
			var slot = transform.GetChild(i).gameObject; 
			slot.GetComponent<Image>().enabled = false;

		}
		// Width is set before it is increased: one item gives 98, two give 196, three give 294.
		// With no items, the size is left unchanged.
		var size = GetComponent<RectTransform>().sizeDelta;//slotları 98 tene özel olarak ayrıcaz 
		int counter = 0;
		int width = 98;
		foreach (Item item in GameManager.inventory.items)
		{
			// Slots are taken by index, so the inventory can hold no more items than this object
			// has children.
			var child = transform.GetChild(counter).gameObject;
				size = new Vector2(width, 98);
				GetComponent<RectTransform>().sizeDelta = size;
				child.GetComponent<Image>().sprite = item.icon;
				child.GetComponent<testSlot>().slotItem = item;
				child.GetComponent<Image>().enabled = true;
				width += 98;
				counter++;
		}
	}

	public void InitInventory()
	{
		var size = GetComponent<RectTransform>().sizeDelta;//image size change 
		for (int i = 0; i < transform.childCount; i++)// inventorye itemslerin enabled imageleri false yapıper
		{
			var slot = transform.GetChild(i).gameObject;
			// For example, the third child is named "Slot number :2".
			slot.name = "Slot number :" + i;
			slot.GetComponent<Image>().enabled = false;

		}
		int width = 98;
		int counter = 0;
		foreach (Item item in GameManager.inventory.items)
		{
			var child = transform.GetChild(counter).gameObject;
			size = new Vector2(width, 98);
			GetComponent<RectTransform>().sizeDelta = size;
			child.GetComponent<Image>().enabled = true;
			child.GetComponent<Image>().sprite = item.icon;
			child.GetComponent<testSlot>().slotItem = item;
			width += 98;
			counter++;
		}
	}

	public static SizeChange Instance
	{
		get
		{
			return instance;
		}
	}
	// Update is called once per frame
	void Update () {
		
	}
}
