/*
 * Enters the FirstFloor scene with a sound once UpperRoomOpened is set; otherwise hands off to the
 * assigned fallback interaction i.
 */
using UnityEngine;

public class FrontDoor : Interaction {

    public Interaction i;
    public AudioClip _clip;

	public override void Interact()
    {
        if (GameManager.VarManager.GetBool("UpperRoomOpened"))
        {
            GameManager.SceneSwitch ("FirstFloor");
            SoundManager.Instance.PlaySound(_clip, false);
        }
        else
        {
            i.Interact();
        }
    }
}
