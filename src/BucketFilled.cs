/*
 * Takes the filled bucket off the rope and puts it on the well.
 */
using UnityEngine;

public class BucketFilled : Interaction
{
    public override void Interact()
    {
        // The sprite on the well is shown and its collider enabled so it can be clicked, and the
        // rope version is hidden.
        GameObject.FindGameObjectWithTag("BucketFilledOnWell").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.FindGameObjectWithTag("BucketFilledOnWell").GetComponent<BoxCollider2D>().enabled = true;
        GameObject.FindGameObjectWithTag("BucketFilledWithRope").GetComponent<SpriteRenderer>().enabled = false;
        // Moving the hotspot to the "Ignore Raycast" layer stops raycasts from hitting it, so it
        // cannot be used again.
        GameObject.FindGameObjectWithTag("HSbucketFilled").layer = LayerMask.NameToLayer("Ignore Raycast");
        GameManager.VarManager.SetBool("FilledBucketPicked", true);
        if (PlayerPrefs.GetString("SFX") != "Off")
        {
            GetComponent<AudioSource>().Play();
        }
    }
}
