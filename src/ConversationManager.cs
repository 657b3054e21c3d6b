/*
 * An asset, created from the Point n Click menu, that holds a list of Conversation lines.
 */
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu(menuName = "Point n Click/ConversationManager")]
public class ConversationManager : ScriptableObject  {
    public List<Conversation> dialogues;
}
