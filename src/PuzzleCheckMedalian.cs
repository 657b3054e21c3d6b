using UnityEngine;

public class PuzzleCheckMedalian : MonoBehaviour {

    public GameObject[] GO;
    public bool AllMedalPlaced;
    public Interaction i;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

        // The interaction runs once, when every slot holds a medal. Setting AllMedalPlaced stops
        // all further checks.
        if (AllMedalPlaced == true) return;

        foreach (GameObject g in GO)
        {
            if (g.GetComponent<ShowMedal>().medalPlaced == false)
            {
                return;
            }
        }
        AllMedalPlaced = true;
        i.Interact();
		
	}
}
