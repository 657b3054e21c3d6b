/*
 * Plays a timed camera cutscene in three shots. Each shot jumps the main camera to one
 * GameCamera's position and size, then tweens toward the next one. Each shot then schedules the
 * following shot with Invoke, and the first shot starts 20 s after Start.
 */
using UnityEngine;
using DG.Tweening;

public class CutsceneWizard : MonoBehaviour {

	public GameCamera cam1, cam2, cam3, cam4, cam5, cam6;

	float _time;

	// Use this for initialization
	void Start () 
	{
		Invoke ("CameraSwitch", 20f);

	}
	
	// Update is called once per frame
	void Update () 
	{
		// Elapsed time since start, only printed each frame.
		_time += Time.deltaTime;

		print (_time);
	}

	void CameraSwitch()
	{
		Camera.main.transform.position = cam1.transform.position;
		Camera.main.orthographicSize = cam1.orthographicSize;
		
		Camera.main.DOOrthoSize (cam2.orthographicSize, 15f);
		Camera.main.transform.DOMove (cam2.position, 15f);

		// 23 s leaves the camera resting 8 s on cam2 after the 15 s tween.
		Invoke ("SecondSwitch",23f);
	}

	void SecondSwitch()
	{
		Camera.main.transform.position = cam3.transform.position;
		Camera.main.orthographicSize = cam3.orthographicSize;
		
		Camera.main.DOOrthoSize (cam4.orthographicSize, 20f);
		Camera.main.transform.DOMove (cam4.position, 20f);

		// 35 s leaves 15 s of rest after this shot's 20 s tween.
		Invoke ("ThirdSwitch",35f);
	}

	void ThirdSwitch()
	{
		Camera.main.transform.position = cam5.transform.position;
		Camera.main.orthographicSize = cam5.orthographicSize;
		
		Camera.main.DOOrthoSize (cam6.orthographicSize, 20f);
		Camera.main.transform.DOMove (cam6.position, 20f);

	}
}
