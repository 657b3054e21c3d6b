/*
 * Public handlers for the menu scene. OpenFBLink opens a Facebook page through
 * Application.OpenURL, and GoHowToPlay switches to the how-to-play scene.
 */
using UnityEngine;
using SmartLocalization;
using DG.Tweening;
public class MenuSceneStart : MonoBehaviour {
	// Use this for initialization
	void Start () {
	  
	}

   public void OpenFBLink(){
      Application.OpenURL("https://www.facebook.com/example-studio");
   }

   public void GoHowToPlay(){
      GameManager.SceneSwitch(Scenes.HowToPlay);
   }
}
