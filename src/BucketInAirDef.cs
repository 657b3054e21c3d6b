/*
 * Steps the well bucket forward one stage per interaction, based on saved flags. With "BucketUsed"
 * set, it lowers the bucket into the well. With "BucketInWell" set, it raises the bucket filled.
 * With "BucketFetched" set, it places the filled bucket on the well and makes it clickable. Each
 * stage sets the flag that the next branch needs and that blocks its own branch.
 */
using UnityEngine;

public class BucketInAirDef : Interaction
{
    public SpriteRenderer bucketEmptyInAir, wellrope2, bucketFilledInAir, wellrope1, bucketEmptyOnWell, bucketFilledOnWell;
    public GameObject FilledBucketOnWell;
    public AudioClip aClip, bClip, cClip;
    public override void Interact()
    {
        // The lowering stage swaps the visible rope and hides the empty bucket.
        if (GameManager.VarManager.GetBool("BucketUsed")&& !GameManager.VarManager.GetBool("BucketInWell"))
        {
            GameManager.EnableSpriteWithTween(wellrope2, 0.25f);
            GameManager.DisableSpriteWithTween(wellrope1, 0.25f);
            bucketEmptyInAir.enabled = false;
            GameManager.VarManager.SetBool("BucketInWell", true);
            SoundManager.Instance.PlaySound(aClip, false);
        }
        else if (GameManager.VarManager.GetBool("BucketInWell") && !GameManager.VarManager.GetBool("BucketFetched"))
        {
            SoundManager.Instance.PlaySound(bClip, false);
            GameManager.EnableSpriteWithTween(wellrope1, 0.25f);
            GameManager.DisableSpriteWithTween(wellrope2, 0.25f);
            // From here on, the field refers to the filled bucket renderer. The first disable in
            // the last stage therefore acts on the same sprite as the second.
            bucketEmptyInAir = bucketFilledInAir;
            GameManager.EnableSpriteWithTween(bucketEmptyInAir, 0.25f);
            GameManager.VarManager.SetBool("BucketFetched", true);
        }
        else if (GameManager.VarManager.GetBool("BucketFetched") && !GameManager.VarManager.GetBool("FilledBucketPicked"))
        {
            GameManager.DisableSpriteWithTween(bucketEmptyInAir, 0.25f);
            GameManager.DisableSpriteWithTween(bucketFilledInAir, 0.25f);
            GameManager.EnableSpriteWithTween(bucketFilledOnWell, 0.25f);
            // Enabling the collider makes the bucket on the well clickable.
            FilledBucketOnWell.GetComponent<BoxCollider2D>().enabled = true;
            GameManager.VarManager.SetBool("FilledBucketPicked", true);
            SoundManager.Instance.PlaySound(cClip, false);
        }
    }
}
