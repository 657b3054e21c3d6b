/*
 * Each physics step watches two slider joints; once s2 passes 0.45 and s1 passes -0.45 it freezes
 * both and, one second later, opens the chest and records its state.
 */
using UnityEngine;

public class CheckSlidersChest : MonoBehaviour {
	public Interaction i;
	public SliderJoint2D s1, s2;
	private bool done;
	public AudioClip aClip;
	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void FixedUpdate () {
		if (done)
			return;
		if (s2.jointTranslation > .45f && s1.jointTranslation < -.45f) {
			done = true;
			Invoke ("RunAction", 1);
			// Ignore Raycast plus zero drag force stop any further moves.
			s1.gameObject.layer = LayerMask.NameToLayer("Ignore Raycast");
			s2.gameObject.layer = LayerMask.NameToLayer("Ignore Raycast");
			s1.GetComponent<TouchDrag>().force = 0;
			s2.GetComponent<TouchDrag>().force = 0;

		}
	}

	void RunAction()
	{
		i.Interact ();
		GameManager.VarManager.SetBool("KitchenChestOpened", true);
		GameManager.VarManager.SetInt("HintItr", 3);
        SoundManager.Instance.PlaySound(aClip, false);
	}
}
