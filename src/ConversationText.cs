using UnityEngine;
using UnityEngine.UI;

public class ConversationText : MonoBehaviour {

	[HideInInspector]
	public Text Text;

	// Use this for initialization
	void Start () {

		// Text stays null until Start has run.
		Text = GetComponent<Text>();
	
	}
}
