/*
 * Handles using items on the campfire in a fixed order: fired wood first lights the fire, then the
 * pot is placed, then the egg goes into the pot. Each step sets a saved flag, fades in its sprite,
 * plays a sound and removes the item. The fire and pot steps may also move the hint step.
 */
using UnityEngine;
using SmartLocalization;

public class CamfireInvInt : Interaction
{
    public SpriteRenderer firePopup;
    public SpriteRenderer pot;
    public SpriteRenderer potFilled;
    public AudioClip fire;
    public AudioClip potPlaced;
    public AudioClip eggPlaced;

    public Hotspot HScampfireCloseup;

    public GameObject Particles;

    public override void Interact()
    {
        // After the filled pot is taken, the campfire ignores further items.
        if (GameManager.VarManager.GetBool("PotPicked"))
        {
            return;
        }
        // The egg is accepted only when both the fire and the pot are in place.
        if (GameManager.VarManager.GetBool("PotUsed") && GameManager.VarManager.GetBool("FirewoodUsed"))
        {
            switch (GameManager.currentItem.name)
            {
                case "Egg":
                    GameManager.VarManager.SetBool("EggUsed", true);
                    GameManager.EnableSpriteWithTween(potFilled, 0.25f);
                    SoundManager.Instance.PlaySound(eggPlaced, false);
                    GameManager.inventory.RemoveItem("Egg");
                    break;
                default:
                    break;
            }
            print("not an egg");
        }
        // This check runs in the same call after the egg branch. Using "Egg" with the fire lit
        // reaches this switch too, but it falls to the empty default.
        if (GameManager.VarManager.GetBool("FirewoodUsed"))
        {
            print("firewood used");
            switch (GameManager.currentItem.name)
            {
                case "Pot":
                    GameManager.VarManager.SetBool("PotUsed", true);
                    GameManager.EnableSpriteWithTween(pot, 0.25f);
                    SoundManager.Instance.PlaySound(potPlaced, false);
                    GameManager.inventory.RemoveItem("Pot");
                    SetHintItr(2);
                    break;
                default:
                    break;
            }

        }
        else
        {
            print("else");
            switch (GameManager.currentItem.name)
            {
                case "FiredWood":
                    GameManager.VarManager.SetBool("FirewoodUsed", true);
                    GameManager.EnableSpriteWithTween(firePopup, 0.25f);
                    SoundManager.Instance.PlaySound(fire, false);
                    GameManager.inventory.RemoveItem("FiredWood");
                    Particles.SetActive(true);
                    SetHintItr(1);
                    break;
                default:
                    break;
            }

        }
    }
    /// <summary>
    /// The hint step changes only while "ScareCrowDone" is set and "SpiderPuzzleDone" is not. For
    /// example, placing the pot sets step 2 in that window and leaves the step alone outside it.
    /// </summary>
    void SetHintItr(int itr)
    {
        if (GameManager.VarManager.GetBool("ScareCrowDone") && !GameManager.VarManager.GetBool("SpiderPuzzleDone"))
        {
            GameManager.VarManager.SetInt("HintItr", itr);
        }
    }
}
