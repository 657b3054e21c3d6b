/*
 * One dial of a four-dial code lock. Each dial is done when its shown index equals its own code.
 * Clicking advances the sprite index and plays a click unless SFX is Off. Each dial's Update polls
 * obj1 to obj4. When all four are done, it sets CabPuzzleDone, stops reacting to clicks and
 * polling, and runs j after 0.5 s with a sound.
 */
using UnityEngine;

public class NumberPuzzle : MonoBehaviour {

    public GameObject obj1;
    public GameObject obj2;
    public GameObject obj3;
    public GameObject obj4;

    public bool b1;
    public bool b2;
    public bool b3;
    public bool b4;

    public bool done;
    public bool puzzleDone;

    public int code;

    public Interaction j;

    public AudioClip aClip;
    int i = 0;

    public Sprite[] images;

    // Use this for initialization
    void Start () {

        GetComponent<SpriteRenderer>().sprite = images[0];

    }

    void OnMouseUp()
    {

        if (puzzleDone) return;

        if (Input.GetMouseButtonUp(0))
        {

            // The index wraps only after passing 8: from 8 a click gives 9, and from 9 it gives 0.
            // So indices 0 to 9 occur, and images needs at least 10 sprites.
            if (i > 8)
            {
                i = 0;
            }
            else
            {
                i++;
            }
            GetComponent<SpriteRenderer>().sprite = images[i];

            if (i == code)
            {
                done = true;
            }
            else
            {
                done = false;
            }

            if (PlayerPrefs.GetString("SFX") != "Off")
            {
                GetComponent<AudioSource>().PlayOneShot(GetComponent<AudioSource>().clip, 1f);
            }

        }

    }

    // Update is called once per frame
    void Update () {

        if (puzzleDone == true) return;

        b1 = obj1.GetComponent<NumberPuzzle>().done;
        b2 = obj2.GetComponent<NumberPuzzle>().done;
        b3 = obj3.GetComponent<NumberPuzzle>().done;
        b4 = obj4.GetComponent<NumberPuzzle>().done;

        if (b1 == true && b2 == true && b3 == true && b4 ==true)
        {
            puzzleDone = true;
            GameManager.VarManager.SetBool("CabPuzzleDone", true);
            Invoke("PuzzleDone", 0.5f);
            
        }
		
	}

    void PuzzleDone()
    {
        j.Interact();
        if (PlayerPrefs.GetString("SFX") != "Off")
        {
            GetComponent<AudioSource>().Play();
        }
    }
}
