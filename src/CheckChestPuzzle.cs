/*
 * Checks whether three rotating pieces all rest at an upright angle; on the first success it locks
 * their colliders, runs the interaction one second later, records the attic chest puzzle as solved
 * and, if FilledPot is held, sets the hint step to 3.
 */
using UnityEngine;

public class CheckChestPuzzle : MonoBehaviour {
	public bool done;
	public Transform tr1, tr2, tr3;
	public Interaction interaction;
	public void CheckPuzzle()
	{
		if (done)
			return;
		print(MathC.SnapRound(tr2.transform.rotation.eulerAngles.z,5));
		// Angles snap to 5°, so 358° rounds to 360; 0 and 360 both count, in any mix.
		if (MathC.SnapRound(tr1.transform.rotation.eulerAngles.z,5) % 360 == 0 &&
			MathC.SnapRound(tr2.transform.rotation.eulerAngles.z,5) % 360 == 0 &&
			MathC.SnapRound(tr3.transform.rotation.eulerAngles.z,5) % 360 == 0)

		{
			// Set before anything else so later calls return at once.
			done = true;
			tr1.GetComponent<CircleCollider2D>().enabled = false;
			tr2.GetComponent<CircleCollider2D>().enabled = false;
			tr3.GetComponent<CircleCollider2D>().enabled = false;
			interaction.Invoke("Interact",1);
			GameManager.VarManager.SetBool("ChestPuzzleAttic",true);
			if(GameManager.inventory.Contains("FilledPot"))
				GameManager.VarManager.SetInt("HintItr", 3);
		}
	}
	// Update is called once per frame
	void Update () {
	}
}
