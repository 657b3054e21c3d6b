/*
 * When the scene starts, shows the help button and rebuilds the room from saved flags and
 * inventory state: the campfire, spider, beads, crows, egg, pot and the four scarecrow pieces.
 * Later checks override earlier ones, so the egg and pot blocks depend on their order. If the
 * scarecrow is not done, the game state is set to MuteGate_NoScareCrow.
 */
using UnityEngine;
using Facebook.Unity;
using UnityEngine.SceneManagement;

public class RoomStartMS : MonoBehaviour {
	public SpriteRenderer hat, gloves, helm, chest, pot, potfilled, fireOffCloseup, fireOn, spiderS, outerBeads, innerBeads, sittingCrow, flyingCrow, sittingCrowCloseup, eggSR;
	public Sprite fire;

	public BoxCollider2D egg, filledPot;

	public Hotspot HSegg, HScampfireCloseup;

	public GameObject Particles;

	// Use this for initialization
	void Start () {
		GameManager.TurnOnMenu("HelpButton",0.2f);

		if(GameManager.GetInvItem("Wood").picked){
			HScampfireCloseup.TurnOn();
		}

		//campfire woodp
		if(GameManager.VarManager.GetBool("FirewoodUsed")){
			fireOffCloseup.sprite = fireOn.sprite;
			Particles.SetActive(true);
		}

		//if spider used
		if(GameManager.VarManager.GetBool("SpiderUsedOnGate")){
			spiderS.enabled = true;
		}

		if(GameManager.VarManager.GetBool("SpiderPuzzleDone")){
			outerBeads.enabled = true;
			innerBeads.enabled = false;
		}


		//if scarecow puzzle done
		if(GameManager.VarManager.GetBool("ScareCrowDone")){
			sittingCrow.enabled = false;
			flyingCrow.enabled = false;
			sittingCrowCloseup.enabled = false;
			egg.enabled = true;
		}else{
			GameManager.VarManager.state = GameState.MuteGate_NoScareCrow;
		}

		//if egg taken
		if(GameManager.GetInvItem("Egg").picked){
			egg.enabled = false;
			eggSR.enabled = false;
			HSegg.TurnOff();
		}

		//if egg not recived but scarecrow done
		if(GameManager.VarManager.GetBool("ScareCrowDone") && !GameManager.GetInvItem("Egg").picked){
			HSegg.TurnOn();
			egg.enabled = true;
		}
			

		//if pot used on fireopt, but egg not used
		if(GameManager.VarManager.GetBool("PotUsed") && !GameManager.VarManager.GetBool("EggUsed")){
			pot.enabled = true;
		}	

		//if egg used on pot, but pot not picked
		if(GameManager.VarManager.GetBool("EggUsed") && !GameManager.VarManager.GetBool("PotPicked")){
			pot.enabled = true;
			potfilled.enabled = true;
		}

		//if pot is picked
		if(GameManager.VarManager.GetBool("PotPicked")){
			pot.enabled = false;
			potfilled.enabled = false;
			filledPot.enabled = false;
		}


		//scarecrow
		if(GameManager.VarManager.GetBool("HatDone")){
			hat.enabled = true;
			hat.color = new Color(1, 1, 1, 1f);
		}
		if(GameManager.VarManager.GetBool("HelmDone")){
			helm.enabled = true;
			helm.color = new Color(1, 1, 1, 1f);
		}
		if(GameManager.VarManager.GetBool("GlovesDone")){
			gloves.enabled = true;
			gloves.color = new Color(1, 1, 1, 1f);
		}
		if(GameManager.VarManager.GetBool("ChestDone")){
			chest.enabled = true;
			chest.color = new Color(1, 1, 1, 1f);
		}



	}

	void Update () {
		if(GameManager.VarManager.GetBool("ScareCrowDone")){return;}
	}
}
