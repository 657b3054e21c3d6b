/*
 * Checks the final slider puzzle. It is solved when s1, s2 and s3 are connected to b1, b2 and b3,
 * and MathC.SnapRound with step 0.2 puts s4 at x -2 and s5 at x 2.2. On success it pauses the
 * game, saves FinalPuzzleDone, resets the hint state and disables the main slider collider.
 * DonePuzzle then runs one second later. Start publishes the static instance and restores done
 * from the saved flag, so a solved puzzle returns early.
 */
using SmartLocalization;
using UnityEngine;

public class JewelPuzzleCheck : MonoBehaviour
{
	public static JewelPuzzleCheck instance;

	public SliderJoint2D s1;
	public SliderJoint2D s2;
	public SliderJoint2D s3;
	public SliderJoint2D s4;
	public SliderJoint2D s5;
	public Rigidbody2D b1;
	public Rigidbody2D b2;
	public Rigidbody2D b3;

	public BoxCollider2D mainSlider;

	[HideInInspector]
	public bool  done;

	// Use this for initialization
	void Start ()
	{
		instance = this;
		if (GameManager.VarManager.GetBool ("FinalPuzzleDone")) {
			done = true;
		}
	}
	
	// Update is called once per frame
	void Update ()
	{

	}

	public void CheckPuzzle ()
	{
		if (done)
			return;
		if (s1.connectedBody == b1 && s2.connectedBody == b2 && s3.connectedBody == b3) {
			if (MathC.SnapRound (s4.transform.position.x,0.2f) == -2 && MathC.SnapRound (s5.transform.position.x,0.2f) == 2.2f) {
				print ("Puzzle done");
				GameManager.state = States.Paused;
				done = true;
				GameManager.VarManager.SetBool ("FinalPuzzleDone", true);
				HintSystem.hint = true;
				GameManager.VarManager.SetInt ("HintItr", 0);
				GameManager.VarManager.SetBool ("Hint", false);
				// done is already true here, so repeated CheckPuzzle calls during this second
				// return early and cannot schedule DonePuzzle twice.
				Invoke ("DonePuzzle", 1f);
				mainSlider.enabled = false;
			}
		}
	}

	public void DonePuzzle ()
	{
		GameManager.SceneSwitch(Scenes.DungeonInterior);
		

		// Logs the completion as a custom event through GA_Start after the scene switch is
		// requested.
		GA_Start.Instance.CustomEventLog("Completed Final Puzzle","Game Ended",0);

	}
}
