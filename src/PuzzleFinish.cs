using UnityEngine;
using UnityEngine.UI;
using SmartLocalization;
/// <summary>
/// Marks the attic chest puzzle solved by setting ChestPuzzleAttic, then plays aClip.
/// </summary>
public class PuzzleFinish : Interaction {
    public AudioClip aClip;
    public override void Interact()
	{
		GameManager.VarManager.SetBool ("ChestPuzzleAttic", true);
        SoundManager.Instance.PlaySound(aClip, false);
    }
}
