/*
 * Drives one piece of a six-symbol drag puzzle, and every piece also checks the whole puzzle. On
 * each left mouse release, the piece checks whether its CheckSymbol reports a matching position.
 * If so, the piece is unparented, snapped to that symbol's target and marked placed, with a sound
 * unless SFX is Off. Once symbol1 to symbol6 all report placed, the hint state is reset,
 * SpiderPuzzleDone is set, the rotator's collider turns off and the scene switches 0.5 s later. In
 * an already finished puzzle, Start disables this collider and moves the six pieces to the objects
 * named symbol-11 to symbol-66.
 */
using UnityEngine;

public class MouseUp : MonoBehaviour {

    public GameObject rotator;

    public GameObject symbol;
    public GameObject symbol1;
    public GameObject symbol2;
    public GameObject symbol3;
    public GameObject symbol4;
    public GameObject symbol5;
    public GameObject symbol6;

    public bool placed;

    public AudioClip aClip;
    public AudioClip bClip;

    // Use this for initialization
    void Start () {

        if (GameManager.VarManager.GetBool("SpiderPuzzleDone"))
        {
            GetComponent<CircleCollider2D>().enabled = false;
            symbol1.transform.position = GameObject.Find("symbol-11").transform.position;
            symbol2.transform.position = GameObject.Find("symbol-22").transform.position;
            symbol3.transform.position = GameObject.Find("symbol-33").transform.position;
            symbol4.transform.position = GameObject.Find("symbol-44").transform.position;
            symbol5.transform.position = GameObject.Find("symbol-55").transform.position;
            symbol6.transform.position = GameObject.Find("symbol-66").transform.position;
        }
        
    }
	
	// Update is called once per frame
	void Update () {

        // Every piece reacts to any left release, wherever the pointer is, so placement depends
        // only on its CheckSymbol result.
        if (Input.GetMouseButtonUp(0))
        {
            if (symbol.GetComponent<CheckSymbol>().positionMatching == true)
            {
                transform.SetParent(null);
                transform.position = symbol.GetComponent<CheckSymbol>().target.transform.position;
                placed = true;
                if (PlayerPrefs.GetString("SFX") != "Off")
                {
                    SoundManager.Instance.PlaySound(bClip, false);
                }
            }

            // The puzzle check runs on every release, matched or not, and needs symbol1 to symbol6
            // each to carry a MouseUp.
            CheckPuzzle();
        }
    }

    void CheckPuzzle()
    {
        if (symbol1.GetComponent<MouseUp>().placed == true && symbol2.GetComponent<MouseUp>().placed == true && symbol3.GetComponent<MouseUp>().placed == true && symbol4.GetComponent<MouseUp>().placed == true && symbol5.GetComponent<MouseUp>().placed == true && symbol6.GetComponent<MouseUp>().placed == true)
        {
            HintSystem.hint = true;
            GameManager.VarManager.SetBool("Hint", false);
            GameManager.VarManager.SetInt("HintItr", 0);
            GameManager.VarManager.SetBool("SpiderPuzzleDone", true);
            rotator.GetComponent<CircleCollider2D>().enabled = false;
            Invoke("changeScene", 0.5f);
        }
    }

    void changeScene()
    {
        GameManager.SceneSwitch("JungleTransition");
        if (PlayerPrefs.GetString("SFX") != "Off")
        {
            SoundManager.Instance.PlaySound(aClip, false);
        }

    }
}
