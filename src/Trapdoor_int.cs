/*
 * Handles a plain click on the trapdoor. Once TrapdoorOpened is set, it enters the Attic with a
 * sound. Before that, it speaks a hint for the next step the player still needs.
 */
using UnityEngine;
using SmartLocalization;

public class Trapdoor_int : Interaction {
    public AudioClip clip;
	public override void Interact()
    {
        if (GameManager.VarManager.GetBool("TrapdoorOpened"))
        {
            GameManager.SceneSwitch("Attic");
            SoundManager.Instance.PlaySound (clip);
        }
        else
        {
            // The checks run from the latest step back. Trapdoor_inv_Int sets DaggerUsedOnCloth
            // only after TrapdoorLadderPlaced, so testing it first picks the most advanced hint.
            // For example, with the ladder placed and the cloth cut, the player hears
            // Loc.NeedPushDoor, not Loc.NeedCutCloth.
            if (GameManager.VarManager.GetBool("DaggerUsedOnCloth"))
            {
                GameManager.PlaySpeech(LanguageManager.Instance.GetTextValue("Loc.NeedPushDoor"));
            }
            else if (GameManager.VarManager.GetBool("TrapdoorLadderPlaced"))
            {
                GameManager.PlaySpeech(LanguageManager.Instance.GetTextValue("Loc.NeedCutCloth"));
            }           
            else
            {
                GameManager.PlaySpeech(LanguageManager.Instance.GetTextValue("Loc.CantUp"));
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
