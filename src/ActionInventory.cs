/*
 * An inventory action whose ShowGui only logs a message to the console.
 */
using UnityEngine;

public class ActionInventory : Actions
{
    public override void ShowGui()
    {
        Debug.Log("Running Inv action");
    }
}
