/*
 * Types out the TextMesh text one character at a time, playing the clip for each letter unless SFX
 * is off. It sets SecretTextWritten when done, so later starts leave the full text untouched.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TextTyper : MonoBehaviour {

	public bool SecretTextWritten;

	public float letterPause = 0.2f;

	string message;
	TextMesh textComp;

	// Use this for initialization
	void Start () {
		if (GameManager.VarManager.GetBool("SecretTextWritten")) return;
		
		textComp = GetComponent<TextMesh>();

		message = textComp.text;
		textComp.text = string.Empty;

		StartCoroutine(TypeText());
	}

	IEnumerator TypeText() {

		foreach (char letter in message.ToCharArray()) {
			textComp.text += letter;

			if (PlayerPrefs.GetString("SFX") != "Off")
				GetComponent<AudioSource>().PlayOneShot(GetComponent<AudioSource>().clip,1);

			// Each letter waits one frame plus letterPause; at 0.2, ten letters take just over 2
			// seconds.
			yield return 0;
			yield return new WaitForSeconds(letterPause);
		}
		GameManager.VarManager.SetBool("SecretTextWritten", true);
	}
}
