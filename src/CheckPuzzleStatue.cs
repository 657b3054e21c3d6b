/*
 * CheckPuzzle, called from outside this class, compares the sprite shown on each of four colliders
 * with the expected sprite at the same index. On a full match it runs the interaction and stores
 * StatuePuzzleDone. It also sets HintItr to 2, plays aClip and disables every collider in go. The
 * done field then makes later calls return at once.
 */
using UnityEngine;

public class CheckPuzzleStatue : MonoBehaviour
{
    public BoxCollider2D[] go = new BoxCollider2D[4];
    public Sprite[] sp = new Sprite[4];
    public Interaction interaction;
    bool done;
    public AudioClip aClip;

    public void CheckPuzzle()
    {
        if (done)
        {
            return;
        }

        // Matching is index by index: go[k] must show sp[k]. Both arrays need four entries, and
        // each go needs a SpriteRenderer.
        if
        (
            sp[0] == go[0].GetComponent<SpriteRenderer>().sprite &&
            sp[1] == go[1].GetComponent<SpriteRenderer>().sprite &&
            sp[2] == go[2].GetComponent<SpriteRenderer>().sprite &&
            sp[3] == go[3].GetComponent<SpriteRenderer>().sprite
        )
        {
            interaction.Interact();
            done = true;
            GameManager.VarManager.SetBool("StatuePuzzleDone", true);
            GameManager.VarManager.SetInt("HintItr", 2);
            SoundManager.Instance.PlaySound(aClip, false);
            foreach(BoxCollider2D btu in go)
            {
                btu.enabled = false;
            }
        }


    }
}
