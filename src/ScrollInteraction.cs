/*
 * Reveals hidden scroll text. Interaction pauses the game, fades this sprite in and grows it, and
 * marks the ink bottle as used. It then fades this sprite out while each child sprite under text
 * fades to 0.6 alpha.
 */
using UnityEngine;
using DG.Tweening;

public class ScrollInteraction : Interaction {

	private SpriteRenderer sr;
	public Transform text;
	// Use this for initialization
	void Start () {
		
		sr = GetComponent<SpriteRenderer>();
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public override void Interact(){
		GameManager.state = States.Paused;
		sr.DOFade(1, .1f);
		transform.DOScale(1.2f, 2.5f).OnComplete (OnImplement);
		
			GameManager.VarManager.SetBool("InvisibleInkUsed",true);
			GameManager.inventory.RemoveItem("InkBottle");
			GameManager.GetInvItem("InkBottle").used = true;
	}

	void OnImplement() 
	{

		sr.DOFade(0, 1);
		for (int i = 0; i < text.transform.childCount; i++) {
				
				var child = text.transform.GetChild(i);
				child.GetComponent<SpriteRenderer>().DOFade(0.6f, 2).OnComplete (OnFinish);					
		}

	}
		void OnFinish () 
	{
		// Every child fade calls this when it completes; the first call restores Normal, and the
		// later calls return here.
		if (GameManager.state != States.Paused) return;
		GameManager.state = States.Normal;
			
	}
}
