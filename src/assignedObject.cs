/*
 * Checks a four-step combination. Every mouse release schedules checkNum half a second later, and
 * checkNum reads colName, which Update copies each frame from the hook's TriggerCheck. Steps must
 * arrive in the order 1, 7, 5, 3. Once all four are done, Update runs the interaction, plays the
 * clip and sets CabinPuzzleDone, and from then on Update returns at once.
 */
using UnityEngine;
using DG.Tweening;

public class assignedObject : MonoBehaviour
{

    public GameObject hook;
    public GameObject dial;
    public GameObject hspot1;
    public GameObject hspot2;

    public bool oneDone, sevenDone, fiveDone, threeDone;
    public string colName;

    public Interaction i;
    public AudioClip aClip;
    void OnMouseUp()
    {
        Invoke("checkNum", 0.5f);
    }

    // Update is called once per frame
    void Update()
    {
        if (GameManager.VarManager.GetBool("CabinPuzzleDone")) return;

        colName = hook.GetComponent<TriggerCheck>().objName;

        if (oneDone && sevenDone && fiveDone && threeDone)
        {
            i.Interact();
            SoundManager.Instance.PlaySound(aClip, false);
            GameManager.VarManager.SetBool("CabinPuzzleDone", true);

        }
    }

    void checkNum()
    {
        switch (colName)
        {
            case "col-1":
                // A repeated col-1 keeps the progress made so far instead of resetting it.
                if (!sevenDone && !fiveDone && !threeDone)
                { oneDone = true; }
                break;
            case "col-7":
                if (oneDone)
                    sevenDone = true;
                break;
            case "col-5":
                if (sevenDone)
                    fiveDone = true;
                break;
            case "col-3":
                if (fiveDone)
                    threeDone = true;
                break;

            // Any other name, including an empty one, clears all four steps; for example, 1, 7, 2
            // starts over.
            default:

                oneDone = false;
                sevenDone = false;
                fiveDone = false;
                threeDone = false;

                break;
        }
    }
}
