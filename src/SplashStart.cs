/*
 * Runs the splash sequence. Awake initialises the Facebook SDK, starts a 2 second black camera
 * fade, hides the Inventory and HUD menus, clears the inventory and zooms the main camera to
 * zoomCam's size over 3 seconds. When the zoom completes, DoneZoom tweens the sprites and then
 * loads MenuScene.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.SceneManagement;
using Facebook.Unity;

public class SplashStart : MonoBehaviour {
	public GameCamera zoomCam;
	public SpriteRenderer wm_logo;
	public SpriteRenderer glow;
	public SpriteRenderer fan;
	void Awake(){

		FB.Init();
		CameraFade.StartAlphaFade(Color.black, true, 2f);
		GameManager.TurnOffMenu("Inventory", 0f);
		GameManager.TurnOffMenu ("HUD", 0f);
		Camera.main.DOOrthoSize (zoomCam.orthographicSize, 3f).OnComplete (DoneZoom);
	
		GameManager.inventory.items.Clear();
	}

	void DoneZoom(){
		
		wm_logo.DOColor (Color.white, 3f);
		fan.DOColor (Color.white, 3f);
		glow.DOFade (0f, 3f);
		// Invoke looks up SceneSwitch by name, so this string must match the method. The 4 second
		// delay outlasts the 3 second tweens started above.
		Invoke ("SceneSwitch", 4f);
	}

	void SceneSwitch(){
		GameManager.SceneSwitch ("MenuScene");
	}

	// Update is called once per frame
	void Update () {
	}
}
