using UnityEngine;

public class JewelsPlacedCheck : MonoBehaviour {

    public GameObject slider;
    public Interaction i;

	// Use this for initialization
	void Start () {

        // On room entry a finished puzzle is restored: the interaction runs and the slider becomes
        // draggable.
        if (GameManager.VariableManager.GetBool("AllJewelsPlacedOnPuzzle") && GameManager.VariableManager.GetBool("LenseUsedOnSymbols"))
        {
            i.Interact();
            slider.GetComponent<SimpleDrag>().enabled = true;
        }

    }
	
	// Update is called once per frame
	void Update () {

        // Once both flags are set there is nothing left to track.
        if (GameManager.VariableManager.GetBool("AllJewelsPlacedOnPuzzle") && GameManager.VariableManager.GetBool("LenseUsedOnSymbols"))
        {
            return;
        }

        if (GameManager.VariableManager.GetBool("PinkJewelPlacedOnPuzzle") && 
            GameManager.VariableManager.GetBool("BrownJewelPlacedOnPuzzle") && 
            GameManager.VariableManager.GetBool("PurpleJewelPlacedOnPuzzle"))
        {
            // This SetBool takes the value before the name.
            GameManager.VariableManager.SetBool(true, "AllJewelsPlacedOnPuzzle");
        }

    }
}
