/*
 * Acts as a clickable statue head that cycles through the heads sprites. Each click while
 * StatuePuzzleDone is false advances one sprite, plays the click sound unless SFX is off, and asks
 * the statue check to evaluate the puzzle.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class SpriteIndexAnimator : MonoBehaviour
{

    public Sprite[] heads;
    public Sprite current;
    public int texItreator;

    public AudioClip aClip;

    public CheckPuzzleStatue checkpuzzle;

    void Start()
    {
        // Start advances once before showing, so with texItreator at 0 the first sprite shown is
        // heads[1], not heads[0].
        current = CycleTexture(heads);
        GetComponent<SpriteRenderer>().sprite = current;
        

        if (GameManager.VarManager.GetBool("StatuePuzzleDone"))
        {
            // If the puzzle is already solved, moves the object tagged SP-lid onto the object
            // tagged Lid-Marker.
            GameObject.FindGameObjectWithTag("SP-lid").transform.position = GameObject.FindGameObjectWithTag("Lid-Marker").transform.position;
        }

    }

    void Update()
    {

    }

    /// <summary>
    /// Advances the index and wraps to 0 past the end, so with three sprites the index goes 1, 2,
    /// 0, 1. An empty array sets the index to 0 and the read throws.
    /// </summary>
    Sprite CycleTexture(Sprite[] tex)
    {
        if (texItreator + 1 < tex.Length)
        {
            texItreator += 1;
        }
        else
        {
            texItreator = 0;
        }

        return tex[texItreator];

    }


    void OnMouseDown()
    {

        if (!GameManager.VarManager.GetBool("StatuePuzzleDone"))
        {
            // On touch input, a tap over UI is ignored.
            if (Input.touchCount > 0)
            {
                if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId))
                    return;
            }

            if (PlayerPrefs.GetString("SFX") != "Off")
                SoundManager.Instance.PlaySound(aClip, false);

            current = CycleTexture(heads);
            GetComponent<SpriteRenderer>().sprite = current;
            checkpuzzle.CheckPuzzle();
        }

    }

    /// <summary>
    /// Moving the head to the Ignore Raycast layer stops OnMouseDown from firing on it.
    /// </summary>
    public void TurnOff() { gameObject.layer = LayerMask.NameToLayer("Ignore Raycast"); }
}
