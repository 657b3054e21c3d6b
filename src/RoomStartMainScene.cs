/*
 * Awake runs interaction h before Start replays the interactions that match saved flags and
 * inventory, so the gate scene shows earlier progress. Some are chained: i runs only between
 * PotUsed and EggUsed, j between EggUsed and PotPicked, and s while ScareCrowDone holds but the
 * Egg is still unpicked.
 */
using UnityEngine;

public class RoomStartMainScene : MonoBehaviour {

    public Interaction h;
	public Interaction i, j, k, l, m, n, o, p, q, r, s, t;
    void Awake()
    {
		h.Interact ();
    }
	
	void Start () {
		// The SpiderS-tagged sprite appears once the spider was used on the gate.
		if (GameManager.VarManager.GetBool("SpiderUsedOnGate"))
			GameObject.FindGameObjectWithTag("SpiderS").GetComponent<SpriteRenderer>().enabled = true;
		if (GameManager.VarManager.GetBool("SpiderPuzzleDone"))
			t.Interact();
		if (GameManager.VarManager.GetBool("ScareCrowDone"))
			q.Interact();
		if(GameManager.GetInvItem("Egg").picked)
			r.Interact();
		if(GameManager.VarManager.GetBool("ScareCrowDone") && GameManager.GetInvItem("Egg").picked == false)
			s.Interact();
		if (GameManager.VarManager.GetBool("PotUsed") && !GameManager.VarManager.GetBool("EggUsed"))
			i.Interact();
		if (GameManager.VarManager.GetBool("EggUsed") && GameManager.VarManager.GetBool("PotPicked") == false)
			j.Interact();
		if (GameManager.VarManager.GetBool("PotPicked"))
			k.Interact();
		if (GameManager.VarManager.GetBool("HatDone"))
			l.Interact();
		if (GameManager.VarManager.GetBool("HelmDone"))
			m.Interact();
		if (GameManager.VarManager.GetBool("GlovesDone"))
			n.Interact();
		if (GameManager.VarManager.GetBool("ChestDone"))
			o.Interact();
		if(GameManager.VarManager.GetBool("EggPicked"))
			p.Interact();
		GA_Start.Instance.ScreenLog ("Mute Gate");
	}
}
