/*
 * Once MainDoorOpened is set, this sets HintItr to 1, switches to MainHall and plays _clip. Before
 * that, it delegates to i.
 */
using UnityEngine;

public class intMainDoor : Interaction {
	public Interaction i;
	public AudioClip _clip;

	public override void Interact() {

        if (GameManager.VarManager.GetBool("MainDoorOpened"))
        {
            GameManager.VarManager.SetInt("HintItr", 1);
            GameManager.SceneSwitch("MainHall");

            SoundManager.Instance.PlaySound(_clip);

        }
        else
        {
            i.Interact();
        }                           
	}

}
