/*
 * Runs interaction i until the cabinet button puzzle is solved, then runs j instead; the same clip
 * plays in both cases.
 */
using UnityEngine;

public class CabinetBD : Interaction
{

    public Interaction i, j;
    public AudioClip _clip;

    public override void Interact()
    {
        if (!GameManager.VarManager.GetBool("CabinetPuzzleBD"))
        {
            i.Interact();
            SoundManager.Instance.PlaySound(_clip, false);
        }
        else
        {
            j.Interact();
            SoundManager.Instance.PlaySound(_clip, false);
        }
    }
}
