using UnityEngine;

public class RoomStart : MonoBehaviour {

    public string var1;
    public string var2;

    public Interaction i;
	// Use this for initialization
	void Start () {

        // Runs i only in the state after PotUsed and before EggUsed.
        if (GameManager.VarManager.GetBool("PotUsed") && !GameManager.VarManager.GetBool("EggUsed"))
        {
            i.Interact();
        }

    }

	// Update is called once per frame
	void Update () {
		
	}
}
