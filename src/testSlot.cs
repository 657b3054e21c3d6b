using UnityEngine;
using UnityEngine.EventSystems;
using SmartLocalization;
using UnityEngine.UI;

public class testSlot : MonoBehaviour , IPointerDownHandler, IPointerUpHandler,IDropHandler {

	float counter;
	bool pressed;
	bool picked;
	public Item slotItem;
	public ScrollRect scrollRect;


	// Use this for initialization
	void Start () {
		scrollRect = transform.parent.parent.parent.GetComponent<ScrollRect>();
		 
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonUp(0)){
			picked = false;
			counter = 0;
			scrollRect.horizontal = true;
		}
		if(picked)return;
		if(pressed){
			CursorUI.img.transform.position = Input.mousePosition;
		counter = counter + Time.deltaTime;
		if(counter>.25f){
			#if !UNITY_EDITOR
			Viberation.Vibrate (20);
			#endif
			picked = true;
			GameManager.currentItem = slotItem;
			CursorUI.EnableCursor();
			scrollRect.horizontal = false;
		}
	}
	}

	public void OnPointerDown(PointerEventData eventData)
    {
		pressed = true;
		picked= false;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        pressed = false;
		picked=false;
		counter=0;
	}
	public void OnDrop(PointerEventData eventData)
    {
		if(GameManager.currentItem == null)
		{
			return;
		}
		if(GameManager.currentItem.combineID == slotItem.ID)
		{
			GameManager.PlaySpeech(LanguageManager.Instance.GetTextValue(slotItem.combineDiscription),true);
			Combine(GameManager.currentItem.ID, slotItem.ID, slotItem.resultID);
			 SizeChange.Instance.UpateInventory();

		}
		else if(GameManager.currentItem.ID == slotItem.ID)
		{
			GameManager.PlaySpeech(LanguageManager.Instance.GetTextValue(slotItem.discription),true);
		}
		else {
			GameManager.PlaySpeech(LanguageManager.Instance.GetTextValue("Loc.CantCombine"),true);
		}
		
	}

	public void Combine(int ID1, int ID2, int resultID)
    {
        if (ID1 < 0 || ID2 < 0) return;
		if(GameManager.GetInvItem(ID1).canCombine ||GameManager.GetInvItem(ID2).canCombine)
	{
		if(GameManager.GetInvItem(ID1) !=null)
		{
			if(!GameManager.GetInvItem(ID1).retainAfterCombine)
			{
				GameManager.GetInvItem(ID1).used = true;
				GameManager.inventory.RemoveItem(ID1);
			}
			
		}

		if(GameManager.GetInvItem(ID2)!=null)
		{
			if(!GameManager.GetInvItem(ID2).retainAfterCombine)
			{
				GameManager.GetInvItem(ID2).used = true;
				GameManager.inventory.RemoveItem(ID2);
			}
		}
		if(GameManager.GetInvItem(resultID)!= null)
		{
			GameManager.GetInvItem(resultID).picked =true;
			GameManager.inventory.AddItem(resultID);
		}

	}
}
}
