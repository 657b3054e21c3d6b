using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Only one instance survives scene loads; a later copy destroys itself.
/// </summary>
public class CurrScene : MonoBehaviour {
    public static CurrScene CS;
    public string currentScene;
	// Use this for initialization
	void Awake () {
        // CS is shared by every copy, so a copy loaded later sees the kept one and goes.
        if (!CS)
        {
            CS = this;
            DontDestroyOnLoad(gameObject);
        }
        else
        {
            Destroy(gameObject);
        }
           
    }

	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
        // Schedules another delayed save every frame, so the active scene name is written to
        // PlayerPrefs over and over.
        Invoke("AssignScene", 1f);
    }

    private void OnApplicationQuit()
    {
        currentScene = SceneManager.GetActiveScene().name;
        PlayerPrefs.SetString("sceneName", currentScene);
    }

    void AssignScene()
    {
        currentScene = SceneManager.GetActiveScene().name;
        PlayerPrefs.SetString("sceneName", currentScene);
    }
}
