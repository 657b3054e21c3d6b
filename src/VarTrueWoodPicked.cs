/*
 * Sets the bool named by varName and turns on HScampFire, 0.05 seconds later through Invoke.
 * Nothing happens when varName is null.
 */
using UnityEngine;



public class VarTrueWoodPicked : Interaction
{
    public string varName;
    public Hotspot HScampFire;

    void makeTrue()
    {
        GameManager.VarManager.SetBool(varName, true);
        HScampFire.TurnOn();
    }

    public override void Interact()
    {
        if (varName != null)
        {
            
            // Invoke looks up makeTrue by name, so this string must match the method.
            Invoke("makeTrue", 0.05f);
        }
    }
}
