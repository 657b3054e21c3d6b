using UnityEngine;
using SmartLocalization;

/// <summary>
/// Medallian medalian that was interacted with.
/// </summary>
public class MedalPlace : Interaction {

	public GameObject MP;

	//bool to indentify whether specific medal has placed or not
	public bool medalSunPlaced = false;
	public bool medalFirePlaced = false;
	public bool medalPawPlaced = false;
	public bool medalDragonPlaced = false;
		public AudioClip aClip;


	// Use this for initialization
	void Start()
	{
		print(MP.GetComponent<SpriteRenderer>().sprite);
	}
	
   /// <summary>
   /// Places the selected medal in an empty slot.
   /// </summary>
   public override void Interact(){

		if (GameManager.VarManager.GetBool("AllMedalsPlaced")) {
			return;
		}
		//checking if there are any medal present or not
		if(MP.GetComponent<SpriteRenderer>().sprite == null)
		{
			//with in current item or the medalian identifying which medal is current present
			if(GameManager.currentItem.icon.name == "MedalDragon" || GameManager.currentItem.icon.name == "MedalPaw" || GameManager.currentItem.icon.name == "MedalFire" || GameManager.currentItem.icon.name == "MedalSun")
			{
				// The icon is copied to the slot; MedallianPuzzleCheck reads the sprite name.
				MP.GetComponent<SpriteRenderer>().sprite = GameManager.currentItem.icon;
				// The item is marked used before it is removed; the start script relies on picked
				// and used.
				GameManager.GetInvItem(GameManager.currentItem.name).used = true;
				GameManager.inventory.RemoveItem(GameManager.currentItem.name);
				SoundManager.Instance.PlaySound(aClip, false);
			}
			else
			{
				GameManager.PlaySpeech(LanguageManager.Instance.GetTextValue("Loc.Missing") ,true);
			}
		}
		else
		{

			GameManager.PlaySpeech(LanguageManager.Instance.GetTextValue("Loc.AlreadyMedalPlaced"),true);
		}

   }
}
