/*
 * Opens the terrace chest. After EdgeChestPuzzleDone is set it hands the click to `i`; before that
 * it loads the TerreceChestPuzzle scene and plays aClip.
 */
using UnityEngine;
using UnityEngine.UI;
using SmartLocalization;
public class OlsonEdgeChestInteraction : Interaction
{
    public Interaction i;
    public AudioClip aClip;
    public override void Interact ()
	{
		
			if (GameManager.VarManager.GetBool("EdgeChestPuzzleDone"))
			{
				i.Interact();
			}
			else 
			{
				GameManager.SceneSwitch("TerreceChestPuzzle");
                SoundManager.Instance.PlaySound(aClip, false);
            }
	}
}
