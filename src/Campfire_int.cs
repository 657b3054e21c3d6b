/*
 * The campfire's default action: it asks for fire when wood is held but not yet used, and it
 * collects the filled pot once pot and egg are both used.
 */
using UnityEngine;
using SmartLocalization;

public class Campfire_int : Interaction
{
    public Pickable wood, pot;
    public SpriteRenderer potfilled;
    public Hotspot HSfilledpot;
    public AudioClip aClip;

    public override void Interact()
    {
        // Holding picked wood before using it gets the localized "needs fire" line.
        if (GameManager.VarManager.GetBool("WoodPicked")&& !GameManager.VarManager.GetBool("FirewoodUsed"))
        {
            GameManager.PlaySpeech(LanguageManager.Instance.GetTextValue("Loc.NeedToFire"),true);
        }
        else if(GameManager.VarManager.GetBool("PotUsed") && GameManager.VarManager.GetBool("EggUsed") && !GameManager.VarManager.GetBool("PotPicked"))
        {
            // SendMessage calls the OnMouseDown method on the pot object's components, then the
            // flag, hotspot and sprite are updated so the pot can't be taken twice.
            pot.SendMessage("OnMouseDown");
            GameManager.VarManager.SetBool("PotPicked", true);
            HSfilledpot.TurnOff();
            potfilled.enabled = false;
            SoundManager.Instance.PlaySound(aClip, false);
        }
    }
}
