using DG.Tweening;
using UnityEngine;
using SmartLocalization;

public class MedalDefault : Interaction {
	
	public GameObject MP;
	public Vector3 scale;
		public AudioClip aClip;

	// Use this for initialization
	void Start()
	{
		// Keeps the starting scale so GetMedal can restore it.
		scale = MP.transform.localScale;
	}

   public override void Interact(){
		// Once all medals are placed, none can be taken back.
		if (GameManager.VarManager.GetBool ("AllMedalsPlaced")) {
			return;
		}
		//if the medal place is filled with items then it can be picked else showing dialogues no items present
		if (MP.GetComponent<SpriteRenderer>().sprite != null) {
			// GetMedal runs 0.2 seconds in, while the 0.5 second scale and fade are still playing.
			Invoke ("GetMedal", 0.2f);

			//medal is scaled bigger then smaller and faded away to show picking animation
			MP.transform.DOScale (transform.localScale * 1.75f, 0.5f);
			MP.GetComponent<SpriteRenderer> ().DOFade (0, 0.5f);

		SoundManager.Instance.PlaySound(aClip, false);

		} else {
			GameManager.PlaySpeech(LanguageManager.Instance.GetTextValue ("Loc.Missing"),true);
		}
		   
   }

	//reverting the animation to its original state i.e back
	void GetMedal()
	{
		// A second tap before the first pick-up ran finds the slot already emptied.
		if (MP.GetComponent<SpriteRenderer>().sprite == null) return;
		//storing items information
		GameManager.inventory.AddItem(MP.GetComponent<SpriteRenderer>().sprite.name);
		GameManager.GetInvItem(MP.GetComponent<SpriteRenderer>().sprite.name).picked = true;
		GameManager.GetInvItem(MP.GetComponent<SpriteRenderer>().sprite.name).used = false;
		// Clearing the sprite empties the slot so a medal can be placed again.
		MP.GetComponent<SpriteRenderer>().sprite = null;
		MP.GetComponent<SpriteRenderer> ().DOFade (1, 1);
		MP.transform.DOScale(scale, 0.5f);

	}
}
