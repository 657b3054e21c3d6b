/*
 * After `time` seconds from Start, switches to `scene`, then sets the flag named by GlobalVar to
 * true.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class NextScene : MonoBehaviour
{
	public float time;
	public string scene;
	public string GlobalVar;

    private void Start()
	{
		Invoke("GoToScene", time);
	}

	void GoToScene()
	{
        GameManager.SceneSwitch(scene);
        GameManager.VarManager.SetBool(GlobalVar, true);
	}
}
