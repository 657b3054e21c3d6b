/*
 * Waits until all four mailbox pieces report phattiDone. It then sets MailBoxOpened, which also
 * stops further checks, and half a second later switches to the MaxHouse scene and plays bClip.
 */
using UnityEngine;

public class CheckPuzzleMailbox : MonoBehaviour
{ 
    public GameObject p1;
    public GameObject p2;
    public GameObject p3;
    public GameObject p4;

    public AudioClip aClip;
    public AudioClip bClip;
    // Update is called once per frame

    void Update()
    {
        if (GameManager.VarManager.GetBool("MailBoxOpened"))
        {
            return;
        }

        if (p1.GetComponent<CheckMailboxRotator>().phattiDone && 
            p2.GetComponent<CheckMailboxRotator>().phattiDone &&
            p3.GetComponent<CheckMailboxRotator>().phattiDone && 
            p4.GetComponent<CheckMailboxRotator>().phattiDone)
        {
            GameManager.VarManager.SetBool("MailBoxOpened", true);
            // The flag is set before scheduling, so the next frame returns early instead of
            // scheduling runInteraction again.
            Invoke("runInteraction",0.5f);
        }
    }

    void runInteraction()
    {
        GameManager.SceneSwitch("MaxHouse");
        SoundManager.Instance.PlaySound(bClip, false);
    }
}
