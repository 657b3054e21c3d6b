/*
 * Plays a scripted conversation line by line in the Conversation menu, with the gameplay menus
 * hidden. Start shows the menu and runs StartConversation at index 0. That coroutine lays out the
 * speaker, types the localized line through TypeText, waits, hides the menu and invokes Pause.
 * Pause either advances index and repeats, or after the last line disables the component and calls
 * afterInteraction.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using SmartLocalization;
public class PlayConversation : MonoBehaviour
{
	/// <summary>
	/// Source of the lines; each entry gives a localization key, a speaker name and an icon.
	/// </summary>
	public ConversationManager cm;
	/// <summary>
	/// When set, the speaker icon is hidden and the text panel is centred for every line.
	/// </summary>
	public bool noSpeaker;
	public Interaction afterInteraction;

	private bool running = false;
	private Text text;
	private Image icon;
	/// <summary>
	/// Position in cm.dialogues of the line on screen; only Pause advances it.
	/// </summary>
	private int index = 0;

	void Awake()
	{
		GameManager.TurnOffMenu ("Inventory", 0.25f);
		GameManager.TurnOffMenu ("HelpButton", 0.25f);
		GameManager.TurnOffMenu ("HUD", 0);
	}

	void Start ()
	{
		GameManager.TurnOnMenu ("Conversation", 0.25f);
		text = GameManager.GetMenu ("Conversation").GetComponentInChildren<ConversationText> ().Text;
		if (!noSpeaker)
		{ 
			icon = GameManager.GetMenu ("Conversation").GetComponentInChildren<SpeakerIcon> ().icon;
		} 
		else
		{
			GameManager.GetMenu ("Conversation").GetComponentInChildren<SpeakerIcon> ().gameObject.SetActive (false);
		}

		text.text = string.Empty;
		StartCoroutine (StartConversation (index));
	}

	void Update () 
	{
		// A left click skips the rest: the lines stop and afterInteraction gets Interact, once. This
		// throws if afterInteraction is unassigned.
		if (Input.GetMouseButtonDown (0)) 
		{
			enabled = false;
			StopAllCoroutines ();
			// Drops any pending Pause, so no further line starts after the skip.
			CancelInvoke ();
			GameManager.TurnOffMenu ("Conversation", 0.25f);
			afterInteraction.SendMessage ("Interact");
		}
	}

    bool RoutineIdle()
    {
		if (!running)
			return true;
        return false;
    }

	IEnumerator StartConversation(int idx)
	{
		// Even indices put the icon at x -326 and the text at +101, and odd indices mirror both,
		// so speakers alternate sides. With noSpeaker the text moves to x 0 and the panel is
		// resized to 857 by 121.
		if (noSpeaker) 
		{
			text.rectTransform.parent.GetComponent<RectTransform> ().DOAnchorPosX (0, 0.2f);
			GameManager.GetMenu ("Conversation").transform.GetChild (0).GetComponent<RectTransform> ().sizeDelta = new Vector2 (857, 121);	
		}
		else if (idx % 2 == 0) 
		{
			icon.rectTransform.DOAnchorPosX (-326, 0.2f);
			text.rectTransform.parent.GetComponent<RectTransform> ().DOAnchorPosX (101, 0.2f);
		}
		else 
		{
			icon.rectTransform.DOAnchorPosX (326, 0.2f);
			text.rectTransform.parent.GetComponent<RectTransform> ().DOAnchorPosX (-101, 0.2f);
		}

		text.text = string.Empty;

		if (!noSpeaker) 
		{
			icon.transform.GetChild (0).GetComponent<Text> ().text = cm.dialogues [idx].speaker;
			icon.sprite = cm.dialogues [idx].iconSpeaker;
		}

        StartCoroutine(TypeText(LanguageManager.Instance.GetTextValue(cm.dialogues[idx].dialogue)));
        // Each line stays up for its localized length divided by 10 seconds, so 50 characters stay
        // 5 seconds. Meanwhile TypeText adds one character at least every 0.01 seconds.
        yield return new WaitForSeconds (LanguageManager.Instance.GetTextValue(cm.dialogues[idx].dialogue).Length / 10f);
		GameManager.TurnOffMenu ("Conversation", 0.25f);

		Invoke ("Pause", 1f);
	}

	IEnumerator TypeText(string message)
	{
		running = true;
		float letterPause = 0.01f;
		char[] letter = message.ToCharArray ();

		for (int i = 0; i < message.Length; ++i)
		{
			GameManager.GetMenu("Conversation").GetComponentInChildren<Text>().text += letter[i];
            yield return new WaitForSeconds(letterPause);
		}
	}
	void Pause()
	{
		
		// The conversation ends at index Count - 1: with 3 lines it shows indices 0, 1 and 2, then
		// stops. Disabling the component stops Update, so a later click cannot fire
		// afterInteraction again.
		if (index >= cm.dialogues.Count-1) 
		{
			enabled = false;
			if (afterInteraction != null)
				afterInteraction.Interact ();
			return;
		}
		else 
		{
			index++;
			GameManager.TurnOnMenu ("Conversation", 0.25f);
			StartCoroutine (StartConversation (index));
		}
	}
	IEnumerator MenuTransition()
	{
		yield return new WaitForSeconds (1);
	}
}
