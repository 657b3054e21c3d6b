/*
 * Runs a pin-order puzzle: an entering pin slides out only if its previousPin is the pin slid
 * last, or it has none, and lastSlidPin carries that order between triggers. A wrong pin resets
 * every tagged pin. Once all Pin-tagged pins have slid, the puzzle is recorded and both
 * interactions fire half a second later.
 */
using UnityEngine;


public class DialScript : MonoBehaviour
{
    private Transform lastSlidPin;
    private PinScript enteringPin;
    public Interaction interaction;
	public Interaction j;
    public AudioClip pinSound;

    private void CheckPuzzle()
    {
        GameObject[] go = GameObject.FindGameObjectsWithTag("Pin");
        // Any unslid pin leaves the puzzle open.
        for (int i = 0; i < go.Length; i++)
        {
            if (!go[i].GetComponent<PinScript>().Slided)
                return;
        }
        Invoke("runInt", .5f); 
		GameManager.VarManager.SetBool("DialPuzzleDone", true);
		GameManager.VarManager.SetInt("HintItr", 1);

    }
    
    private void runInt(){
        interaction.Interact();
		j.Interact();
        
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        enteringPin = col.GetComponent<PinScript>();
        if(enteringPin.Slided)
            return;
        if(enteringPin.previousPin == lastSlidPin || enteringPin.previousPin == null)
        {
            col.transform.Translate(new Vector3(0f, .2f, 0f));
            enteringPin.Slided = true;
            lastSlidPin = col.transform;
            SoundManager.Instance.PlaySound(pinSound,false);
            CheckPuzzle();
        }else
        {
            // With lastSlidPin cleared, only pins whose previousPin is null can start the sequence
            // again.
            lastSlidPin = null;
            GameObject[] go = GameObject.FindGameObjectsWithTag("Pin");
            foreach(GameObject g in go)
            {
               
                g.GetComponent<PinScript>().ResetPuzzle();
            }
        }
    }

}
