/*
 * Handles using an item on the bucket-in-air spot by hanging the bucket on the well rope.
 */
using UnityEngine;
using SmartLocalization;

public class BucketInAir : Interaction
{
    public SpriteRenderer bucketEmptyInAir, wellrope2, bucketFilledInAir, wellrope1, bucketEmptyOnWell, bucketFilledOnWell;
    public AudioClip aClip;
    public override void Interact()
    {
        // Once the filled bucket has been picked, this spot does nothing.
        if (GameManager.VarManager.GetBool("FilledBucketPicked"))
        {
            return;
        }
        // Items only count after the rope is in place; before that, nothing happens and no message
        // is shown.
        if (GameManager.VarManager.GetBool("RopeUsed"))
        {
            // Only the item named "Bucket" is accepted; it shows the empty bucket, sets
            // "BucketUsed" and leaves the inventory.
            if (GameManager.currentItem.name == "Bucket")
            {
                GameManager.EnableSpriteWithTween(bucketEmptyInAir, 0.25f);
                GameManager.VarManager.SetBool("BucketUsed", true);
                GameManager.inventory.RemoveItem("Bucket");
                SoundManager.Instance.PlaySound(aClip, false);
            }
            else
            {
                GameManager.PlaySpeech(LanguageManager.Instance.GetTextValue("Loc.CantWork"),true);
            }
        }
    }
}
