/*
 * A ScriptableObject for one line of dialogue: the speaker's name, the text and the speaker's
 * icon.
 */
using UnityEngine;
[System.Serializable]
public class Conversation : ScriptableObject
{
    public string speaker;
    public string dialogue;
    public Sprite iconSpeaker;
    Vector2 scroll;
}
