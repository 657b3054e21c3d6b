/*
 * Handles using an inventory item on the trapdoor, which moves through three steps kept as
 * VarManager flags. First the Ladder sets TrapdoorLadderPlaced. Then the Dagger sets
 * DaggerUsedOnCloth, swaps the cloth for the torn cloth and shows the door. Then the Roller sets
 * TrapdoorOpened. Each call checks the furthest step reached first, so only the item for the next
 * step has any effect, and any other item is ignored without a message. Trapdoor_int reads the
 * same flags to choose its spoken hint.
 */
using UnityEngine;

public class Trapdoor_inv_Int : Interaction
{
    public Hotspot ladderHS;
    public SpriteRenderer ladderSR;
    public SpriteRenderer clothSR;
    public SpriteRenderer clothTornSR;
    public SpriteRenderer doorSR;
    public AudioClip clipLadder;
    public AudioClip clipCloth;
    public AudioClip clipRoller;

    public override void Interact()
    {
        if (GameManager.VarManager.GetBool("TrapdoorOpened"))
        {
            // After the trapdoor opens, every item is ignored.
            return;
        }
        else 
        {
            if (GameManager.VarManager.GetBool("DaggerUsedOnCloth"))
            {
                if (GameManager.currentItem.name == "Roller")
                {
                    // open trapdoor
                    GameManager.VarManager.SetBool("TrapdoorOpened", true);
                    GameManager.inventory.RemoveItem("Roller");
                    // doorSR fades in when the cloth is cut and fades out here when the Roller
                    // opens the trapdoor.
                    GameManager.DisableSpriteWithTween(doorSR, 0.25f);
                    SoundManager.Instance.PlaySound(clipRoller);
                    // SetStates runs only on this branch, after TrapdoorOpened has been set.
                    GameManager.SetStates();
                }
            }
            // dagger use on cloth
            else if (GameManager.VarManager.GetBool("TrapdoorLadderPlaced") && !GameManager.VarManager.GetBool("DaggerUsedOnCloth"))
            {
                if (GameManager.currentItem.name == "Dagger")
                {
                    GameManager.VarManager.SetBool("DaggerUsedOnCloth", true);
                    HintSystem.hint = true;
                    GameManager.EnableSpriteWithTween(clothTornSR, 0.25f);
                    GameManager.DisableSpriteWithTween(clothSR, 0.25f);
                    GameManager.EnableSpriteWithTween(doorSR, 0.25f);
                    SoundManager.Instance.PlaySound(clipCloth);
                }
            }
            // place ladder
            else if (GameManager.currentItem.name == "Ladder")
            {
                GameManager.VarManager.SetBool("TrapdoorLadderPlaced", true);
                GameManager.inventory.RemoveItem("Ladder");
                GameManager.EnableSpriteWithTween(ladderSR, 0.25f);
                SoundManager.Instance.PlaySound(clipLadder);
            }
                      
        }
    }
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
