using UnityEngine;

/// <summary>
/// On the main camera: setting currentCam moves the camera to that GameCamera's view.
/// </summary>
public class MainCamera : MonoBehaviour
{
    GameCamera cam;

    public GameCamera currentCam
    {
        get { return cam; }
        set
        {
            cam = value;
            transform.position = value.transform.position;
            transform.rotation = value.transform.rotation;
            GetComponent<Camera>().orthographicSize = value.GetComponent<Camera>().orthographicSize;
        }
    }
}
