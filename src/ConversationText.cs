using UnityEngine;
using UnityEngine.UI;

public class ConversationText : MonoBehaviour {

	[HideInInspector]
	public Text Text;

	// Use this for initialization
	void Awake () {

		// Set in Awake, so PlayConversation can read it from its own Start.
		Text = GetComponent<Text>();
	
	}
}
