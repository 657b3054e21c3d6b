/*
 * Interaction sets the named bool flag to true, delayed by 0.05 seconds through Invoke.
 */
using UnityEngine;

public class VarTrue : Interaction {

    public string varName;
    public override void Interact()
    {
        if (varName != null) {
            Invoke("makeTrue", 0.05f);

        }
    }
    void makeTrue()
    {
        GameManager.VarManager.SetBool(varName, true);
    }
}
