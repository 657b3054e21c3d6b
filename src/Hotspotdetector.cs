/*
 * On a click, spawns one indSprite copy at every object tagged Hotspot. Further clicks are ignored
 * until AnimateDone clears the animating flag 2.5 seconds later.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Hotspotdetector : MonoBehaviour,IPointerClickHandler
{

	bool animating = false;

	GameObject[] hotspotSet;
	public GameObject indSprite;
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	public void OnPointerClick(PointerEventData eventData)
	{
		if (animating)
			return;
		
		hotspotSet = GameObject.FindGameObjectsWithTag ("Hotspot");
		animating = true;
		foreach (GameObject item in hotspotSet)
		{
			GameObject iS = Instantiate(indSprite);
			iS.transform.position = item.transform.position;
		}
		// AnimateDone is invoked by name. If the names stop matching, animating stays true and
		// every later click is ignored.
		Invoke("AnimateDone",2.5f);
	}

	void AnimateDone()
	{
		animating = false;
	}
}
