/*
 * On interaction, runs i if DaggerUsedOnSack is set, otherwise j.
 */
using UnityEngine;

public class camSelect2 : Interaction {

    public Interaction i;
    public Interaction j;


	public override void Interact(){
		if(GameManager.VarManager.GetBool("DaggerUsedOnSack")){
            i.Interact();
        }
        else {
             j.Interact();
        }
	}
	

}
