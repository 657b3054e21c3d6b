/*
 * A camera action whose ShowGui only logs a message to the console.
 */
using UnityEngine;

public class ActionCamera : Actions
{
    public override void ShowGui()
    {
        Debug.Log("Running Camera action");
    }
}
