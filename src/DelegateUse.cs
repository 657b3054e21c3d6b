/*
 * Clicking starts a 1 s fade to black through CameraFade. The fade's completion callback loads the
 * scene at sceneIndex in the build list.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class DelegateUse : MonoBehaviour
{
    public int sceneIndex;

    public System.Action OnFinish;

    private void OnMouseDown()
    {
        CameraFade.StartAlphaFade(Color.black, false, 1f, () => OnComplete());
    }
  
    void OnComplete()
    {
        SceneManager.LoadScene(sceneIndex);
    }
}
