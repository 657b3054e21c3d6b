/*
 * Speaks one localized line picked at random from the dialogue keys. The int Random.Range excludes
 * its upper bound.
 */
using UnityEngine;
using SmartLocalization;

public class RandomDialogue : Interaction {

    public string[] dialogues;

	public override void Interact()
    {
        GameManager.PlaySpeech(LanguageManager.Instance.GetTextValue(dialogues[Random.Range(0,dialogues.Length)]), true);
    }
}
