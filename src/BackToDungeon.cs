/*
 * Switches back to the "Dungeon" scene when interacted with.
 */
using UnityEngine;

public class BackToDungeon : Interaction
{
    public override void Interact()
    {
        GameManager.SceneSwitch("Dungeon");
    }
}
