/*
 * Interaction sets every flag named in varName to true, in array order.
 */
using UnityEngine;

public class varTrueNew : Interaction {

    public string[] varName;
    public override void Interact()
    {
        foreach(string s in varName){
        if (varName != null) {
            GameManager.VarManager.SetBool(s, true);
            

        }
        }
    }
}
