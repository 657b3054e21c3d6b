/*
 * Tracks the jewel puzzle through global flags. Update sets AllJewelsPlacedOnPuzzle once the pink,
 * brown and purple placement flags all hold. On scene start, if that flag and LenseUsedOnSymbols
 * are both set, Start runs interaction i and enables the slider's SimpleDrag.
 */
using UnityEngine;

public class JewelsPlacedCheck : MonoBehaviour {

    public GameObject slider;
    public Interaction i;

	// Use this for initialization
	void Start () {

        if (GameManager.VarManager.GetBool("AllJewelsPlacedOnPuzzle") && GameManager.VarManager.GetBool("LenseUsedOnSymbols"))
        {
            i.Interact();
            slider.GetComponent<SimpleDrag>().enabled = true;
        }

    }
	
	// Update is called once per frame
	void Update () {

        // Once both completion flags hold, nothing more is checked.
        if (GameManager.VarManager.GetBool("AllJewelsPlacedOnPuzzle") && GameManager.VarManager.GetBool("LenseUsedOnSymbols"))
        {
            return;
        }

        if (GameManager.VarManager.GetBool("PinkJewelPlacedOnPuzzle") && 
            GameManager.VarManager.GetBool("BrownJewelPlacedOnPuzzle") && 
            GameManager.VarManager.GetBool("PurpleJewelPlacedOnPuzzle"))
        {
            GameManager.VarManager.SetBool("AllJewelsPlacedOnPuzzle", true);
        }

    }
}
