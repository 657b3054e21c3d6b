/*
 * Turns the first well handle, and only after BucketUsed is set. It shows the WellRope2 sprite,
 * hides the empty bucket and WellRope sprites, and records Handle1Used. It then hands clicks on to
 * the second handle's hotspot and plays this object's AudioSource.
 */
using UnityEngine;

public class WellHandle1 : Interaction
{

    public override void Interact()
    {
        if (GameManager.VarManager.GetBool("BucketUsed"))
        {
            GameObject.FindGameObjectWithTag("WellRope2").GetComponent<SpriteRenderer>().enabled = true;

            GameObject.FindGameObjectWithTag("BucketEmptyWithRope").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.FindGameObjectWithTag("WellRope").GetComponent<SpriteRenderer>().enabled = false;

            GameManager.VarManager.SetBool("Handle1Used", true);

            //enable gethandle yayy! 
            GameObject.FindGameObjectWithTag("HSwellHandle2").layer = LayerMask.NameToLayer("Default");

            GameObject.FindGameObjectWithTag("HSbucketEmpty").layer = LayerMask.NameToLayer("Ignore Raycast");

            GameObject.FindGameObjectWithTag("HSwellHandle1").layer = LayerMask.NameToLayer("Ignore Raycast");

            // Sound plays unless SFX is saved as exactly Off, including when SFX was never saved.
            if (PlayerPrefs.GetString("SFX") != "Off")
                GetComponent<AudioSource>().Play();
        }
    }
}
