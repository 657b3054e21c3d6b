/*
 * The bedroom door's default action: it enters the bedroom if the door was opened earlier, and
 * otherwise speaks the localized locked-door line.
 */
using UnityEngine;
using SmartLocalization;

public class BedroomDef : Interaction
{

    public AudioClip aClip, bClip;
    public override void Interact()
    {
        // This flag is set by the key interaction, so it decides between the two outcomes.
        if (GameManager.VarManager.GetBool("BedroomOpened"))
        {
            GameManager.SceneSwitch("Bedroom");
            SoundManager.Instance.PlaySound(aClip, false);
        }
        else
        {
            GameManager.PlaySpeech(LanguageManager.Instance.GetTextValue("Loc.DoorLocked"),true);
            SoundManager.Instance.PlaySound(bClip, false);
        }
    }
}
