/*
 * Records the pick by setting PouchPicked to true.
 */
using UnityEngine;
using UnityEngine.UI;
using SmartLocalization;
public class PouchPicked : Interaction {
    public override void Interact()
    {
        GameManager.VarManager.SetBool("PouchPicked", true);
    }
}
