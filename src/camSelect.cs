/*
 * On start, runs interaction i if the named flag is true, otherwise j.
 */
using UnityEngine;

public class camSelect : MonoBehaviour {

    public Interaction i;
    public Interaction j;

    public string varName;
	// Use this for initialization
	void Start () {
		if(GameManager.VarManager.GetBool(varName)){
            i.Interact();
        }
        else {
             j.Interact();
        }
	}
	

}
