/*
 * Hides the inventory canvas on every visit. Only on the first visit, while TransitionScene2Done
 * is unset, it saves that flag and switches to the Jungle scene after 3 seconds.
 */
using SmartLocalization;
using UnityEngine;
using DG.Tweening;
public class JungleTransition2Start : MonoBehaviour {
	// Use this for initialization
	void Start () {
		GameManager.GetMenu (Menu.Inventory).GetComponent<Canvas>().enabled = false;
		if (GameManager.VarManager.GetBool ("TransitionScene2Done")) {
			return;
		}
		GameManager.VarManager.SetBool("TransitionScene2Done",true);

		// Later visits return before this line, so they stay on this scene.
		Invoke ("LinwoodGamePlay",3);
	}

	void LinwoodGamePlay () {
		GameManager.SceneSwitch (Scenes.Jungle);
	}
}
