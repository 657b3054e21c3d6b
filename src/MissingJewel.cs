using UnityEngine;
using UnityEngine.UI;
using SmartLocalization;
public class MissingJewel : Interaction
{
    public SpriteRenderer sr;
    public Hotspot hs;
    public Interaction camChange;
    public AudioClip clip;
    /// <summary>
    /// Places the blue jewel, which lets the symbol ring be played, and removes the jewel from the
    /// inventory. The camera change runs one second later.
    /// </summary>
    public override void Interact()
    {
        GameManager.EnableSpriteWithTween(sr, 0.25f);
        hs.TurnOff();
        GameManager.VarManager.SetBool("BlueEyeJewelUsed", true);
        // The item is marked used before it is removed, so GetInvItem must still find it after
        // removal.
        GameManager.GetInvItem("BlueJewel").used = true;
        GameManager.inventory.RemoveItem("BlueJewel");
        SoundManager.Instance.PlaySound(clip, false);
        // Invoke calls by method name, so renaming Interact on the target breaks this call
        // silently.
        camChange.Invoke("Interact", 1f);

    }
}
