/*
 * Forwards to i once CabinPuzzleDone is set, and to j before that, calling Interact by
 * SendMessage. Either way it plays its own AudioSource unless SFX is Off.
 */
using UnityEngine;

public class intCabin : Interaction
{
    public Interaction i;
    public Interaction j;

    public override void Interact()
    {
        if (GameManager.VarManager.GetBool("CabinPuzzleDone"))
        {

            // SendMessage calls Interact on every script on i's GameObject, not only on i.
            i.SendMessage("Interact");
            if (PlayerPrefs.GetString("SFX") != "Off")
                this.GetComponent<AudioSource>().Play();
        }
        else
        {
            
            j.SendMessage("Interact");
            
           if (PlayerPrefs.GetString("SFX") != "Off")
            this.GetComponent<AudioSource>().Play();
      
        }

    }
}
