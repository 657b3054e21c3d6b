/*
 * Handles using a held item on this jewel slot. If the four knob flags or AllBottlesUsed are not
 * all set, a line about adjusting first is spoken. If they are set but the item is not Jewel1,
 * Jewel2 or Jewel3, a refusal is spoken. A jewel leaves the inventory and is marked used, the slot
 * shows the gray jewel sprite, and input moves to the rotator. Update separately watches the
 * brown, purple and pink jewels. It also resets the hint state once.
 */
using UnityEngine;
using SmartLocalization;

public class IntJewel : Interaction
{
    public Interaction randomint;
    public Interaction jewelint;
    public GameObject sprt;
    public GameObject hSpot;
    public GameObject rotator;
    public Sprite grayjewel;
    public AudioClip aClip;
    public string jewelName;

    public override void Interact()
    {
        if (GameManager.VarManager.GetBool("GreenKnobDone") && GameManager.VarManager.GetBool("BlueKnobDone")
            && GameManager.VarManager.GetBool("RedKnobDone") && GameManager.VarManager.GetBool("WhiteKnobDone")
            && GameManager.VarManager.GetBool("AllBottlesUsed"))
        {

            if (GameManager.currentItem.name == "Jewel1" || GameManager.currentItem.name == "Jewel2"
                || GameManager.currentItem.name == "Jewel3")
            {

                // Records which of the three jewels was placed before the item leaves the
                // inventory.
                jewelName = GameManager.currentItem.name;
                GameManager.inventory.RemoveItem(GameManager.currentItem.name);
                GameManager.GetInvItem(GameManager.currentItem.name).used = true;
                // This hotspot's box collider goes off and the rotator's polygon collider comes
                // on, so clicks go to the rotator rather than to this slot.
                hSpot.GetComponent<BoxCollider2D>().enabled = false;
                sprt.GetComponent<SpriteRenderer>().sprite = grayjewel;
                sprt.GetComponent<SpriteRenderer>().enabled = true;
                rotator.GetComponent<PolygonCollider2D>().enabled = true;
                SoundManager.Instance.PlaySound(aClip, false);
            }
            else
            {
                GameManager.PlaySpeech(LanguageManager.Instance.GetTextValue("Loc.CantWork"), true);
            }
            
        }
        else {
            GameManager.PlaySpeech(LanguageManager.Instance.GetTextValue("Loc.AdjustBekarFirst"), true);
        }
       
    }

    /// <summary>
    /// Polled every frame. Once all three colored jewels are picked, the hotspot moves to the
    /// Ignore Raycast layer on every frame, and the hint state is reset once.
    /// </summary>
    private void Update()
    {
        if (GameManager.GetInvItem("BrownJewel").picked && GameManager.GetInvItem("PurpleJewel").picked
            && GameManager.GetInvItem("PinkJewel").picked) {
            hSpot.layer = LayerMask.NameToLayer("Ignore Raycast");
            if (GameManager.VarManager.GetBool("AllColoredJewelsPicked")) return;
            GameManager.VarManager.SetBool("AllColoredJewelsPicked", true);
            HintSystem.hint = true;
            GameManager.VarManager.SetInt("HintItr", 0);
            GameManager.VarManager.SetBool("Hint", false);
        }
    }

}
