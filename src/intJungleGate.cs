/*
 * Enters Jungle with a sound once SpiderPuzzleDone is set, and otherwise delegates to i. Unlike
 * SpiderDefault, it never goes through JungleTransition.
 */
using UnityEngine;

public class intJungleGate : Interaction {
    public Interaction i;
    public AudioClip _clip;

    public override void Interact() {

        if (GameManager.VarManager.GetBool("SpiderPuzzleDone"))
        {
            GameManager.SceneSwitch("Jungle");
            SoundManager.Instance.PlaySound(_clip);
        }
        else
        {
            i.Interact();
        }
	}
}
