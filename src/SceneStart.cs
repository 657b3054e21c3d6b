using UnityEngine;

/// <summary>
/// Menu scene setup: switches to menu music and hides the help button.
/// </summary>
public class SceneStart : MonoBehaviour {
	public AudioClip menuMusic;
	// Use this for initialization
	void Start () {
		// Cancels pending invokes on PlayMusic before starting the menu track.
		PlayMusic.instance.CancelInvoke();
		PlayMusic.instance.PlayBGM(menuMusic,0.5f);

		GameManager.GetMenu("HelpButton").GetComponent<Canvas>().enabled=false;

		GA_Start.Instance.ScreenLog("Menu Scene");
	}

	// Update is called once per frame
	void Update () {
		
	}
}
