/*
 * Watches for ScareCrowDone and reacts only on the first frame it is seen, because CrowFlown is
 * set right away. It schedules i.Interact after 1 s and enables the egg's collider if the egg has
 * not been picked. After 1.5 s it calls flycrow, which shows the flying crow, hides both sitting
 * crows, moves the egg to the Default layer and plays aClip.
 */
using UnityEngine;

public class CheckScareCrowDone : MonoBehaviour
{
    public Interaction i;
    public Interaction j;
    public GameObject egg;
    public GameObject target;
    public SpriteRenderer flyingCrow;
    public SpriteRenderer crowSittingFar;
    public SpriteRenderer crowSittingClosup;
    public bool Checked;
    public AudioClip aClip;

    void Update()
    {
        if (GameManager.VarManager.GetBool("CrowFlown") == false)
        {
            if (GameManager.VarManager.GetBool("ScareCrowDone"))
            {
                GameManager.VarManager.SetBool("CrowFlown", true);
                // Invoke by method name on i runs its Interact after a 1 s delay. flycrow follows
                // 0.5 s later.
                i.Invoke("Interact",1f);
                if (GameManager.GetInvItem("Egg").picked == false)
                {
                    egg.GetComponent<BoxCollider2D>().enabled = true;
                }

                Invoke("flycrow", 1.5f);
            }
        }
    }

    void flycrow()
    {
        egg.layer = LayerMask.NameToLayer("Default");
        flyingCrow.enabled = true;
        crowSittingClosup.enabled = false;
        crowSittingFar.enabled = false;
        SoundManager.Instance.PlaySound(aClip, false);
    }
}
