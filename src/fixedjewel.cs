/*
 * Turns a color dial into jewel pickups. Once any of Jewel1, Jewel2 or Jewel3 is used, Update
 * reads the rotator's Colorizer r value. For each unpicked jewel whose band contains r, it enables
 * this collider and sets jewelName. Clicking adds that jewel and marks it picked.
 */
using UnityEngine;
using DG.Tweening;

public class fixedjewel : MonoBehaviour {

	public Interaction randomint;
	public Interaction jewelint;
	public GameObject hSpot;
	public GameObject rotator;
	public Sprite grayjewel;
	public bool jewelPicked1;
	public Vector3 scale;
	public string jewelName;

	
	void Start ()
	{
	GetComponent<SpriteRenderer>().sprite =null;
	// Saved so that hsEnable can shrink the jewel back after the 1.75x grow on pickup.
	scale = transform.localScale;
	transform.DOScale(scale,0.5f);
	print(scale);

}

	

	// Update is called once per frame
	void Update () {

		if(GameManager.GetInvItem("Jewel1").used == true ||GameManager.GetInvItem("Jewel2").used == true ||GameManager.GetInvItem("Jewel3").used == true)
		{
			 // Purple's band is r strictly between 100 and 110. Below 100, or once brown or pink
			 // is picked, the collider turns off.
			 if(GameManager.GetInvItem("PurpleJewel").picked==false){if(rotator.GetComponent<Colorizer>().r >100 && rotator.GetComponent<Colorizer>().r < 110)
			{
				jewelName="PurpleJewel";
				GetComponent<BoxCollider2D>().enabled = true;
				}
				else if(rotator.GetComponent<Colorizer>().r <100 ||GameManager.GetInvItem("BrownJewel").picked == true||GameManager.GetInvItem("PinkJewel").picked == true)
				{GetComponent<BoxCollider2D>().enabled = false;}
			}
				
			if(GameManager.GetInvItem("PinkJewel").picked == false){
				// Pink's band is 240 to 250, exclusive; above 254 the collider turns off.
				if(rotator.GetComponent<Colorizer>().r > 240 && rotator.GetComponent<Colorizer>().r < 250)
				{
				jewelName="PinkJewel";
				GetComponent<BoxCollider2D>().enabled = true;
				}
				else if(rotator.GetComponent<Colorizer>().r > 254)
				{
					GetComponent<BoxCollider2D>().enabled = false;
				}
			}
		if(GameManager.GetInvItem("BrownJewel").picked == false){
				
			// Brown's band is 160 to 170, exclusive. Later checks win in the same frame: with r at
			// 245 and brown picked, purple disables the collider, then pink enables it.
			if(rotator.GetComponent<Colorizer>().r  > 160 && rotator.GetComponent<Colorizer>().r  < 170)
			{
				jewelName="BrownJewel";
				GetComponent<BoxCollider2D>().enabled = true;
			}	
			else if(rotator.GetComponent<Colorizer>().r  > 205 && rotator.GetComponent<Colorizer>().r < 215)
			{
				GetComponent<BoxCollider2D>().enabled = false;
			}
		}
					
	}

}
void OnMouseUp()
	{
		// hsEnable runs after 0.3 seconds, before the 0.5 second grow and fade end.
		Invoke("hsEnable",0.3f);
		transform.DOScale(transform.localScale*1.75f,0.5f);
		GetComponent<SpriteRenderer>().DOFade(0,0.5f);
		GetComponent<BoxCollider2D>().enabled = false;
		GameManager.inventory.AddItem(jewelName);
		GameManager.GetInvItem(jewelName).picked=true;
		if(PlayerPrefs.GetString("SFX")!="Off")GetComponent<AudioSource>().PlayOneShot(GetComponent<AudioSource>().clip,1);
	}
		void hsEnable()
	{

		GameManager.VarManager.SetBool("RawJewelUsed",false); // artik hotspota geri donebiliyoruz raw hali disindakiler icin

		// Restores the hotspot collider, full alpha and the saved scale, leaving the sprite empty.
		hSpot.GetComponent<BoxCollider2D>().enabled = true;
		GetComponent<SpriteRenderer>().sprite = null;
		GetComponent<SpriteRenderer>().DOFade(1,1);
		transform.DOScale(scale,0.5f);

	}
}
