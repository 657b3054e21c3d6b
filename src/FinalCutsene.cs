using UnityEngine;
using DG.Tweening;

public class FinalCutsene : MonoBehaviour
{

    public GameCamera targetCam;

	// Use this for initialization
	void Start ()
    {
        // Zoom and move both run over 20 seconds so they finish together.
        Camera.main.DOOrthoSize(targetCam.orthographicSize, 20);
        Camera.main.transform.DOMove(targetCam.position, 20);
        SoundManager.Instance.StopSound(0.25f);
	}

    // Update is called once per frame
    void Update()
    {

    }
}
