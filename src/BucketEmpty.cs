/*
 * Shows the empty bucket on the rope, found by tag, and marks the bucket used. The local
 * AudioSource plays unless SFX is "Off".
 */
using UnityEngine;

public class BucketEmpty : Interaction
{

    public override void Interact()
    {
        GameObject.FindGameObjectWithTag("BucketEmptyWithRope").GetComponent<SpriteRenderer>().enabled= true;
        GameManager.VarManager.SetBool("BucketUsed", true);
        GameManager.GetInvItem("Bucket").used = true;
        if (PlayerPrefs.GetString("SFX") != "Off")
        {
            GetComponent<AudioSource>().Play();
        }
    }
}
