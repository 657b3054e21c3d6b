/*
 * With an item held, speaks that item's name followed by "won't work here"; with no item, speaks
 * the configured dialogue.
 */
using UnityEngine;

public class WindowsInteraction : Interaction
{
    public string dialogue;

    public override void Interact()
    {
        if (GameManager.currentItem != null)
        {
            GameManager.PlaySpeech(GameManager.currentItem.name + " won't work here....",true);
        }
        else 
            {
                GameManager.PlaySpeech(dialogue, true);
            }


      
    }
}
