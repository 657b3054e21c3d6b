/*
 * Toggles the SFX preference between On and Off on pointer release, shows redbar while sound is
 * off, and saves the choice.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class SFX_Button : MonoBehaviour, IPointerUpHandler {
	public GameObject redbar;
	// Use this for initialization
	void Start () {
		// An unset preference defaults to On, and any value other than Off is rewritten as On.
		if(PlayerPrefs.GetString("SFX").Length==0){
			PlayerPrefs.SetString("SFX","On");
		}
		if(PlayerPrefs.GetString("SFX")=="Off"){
			redbar.SetActive (true);
		}else{
			PlayerPrefs.SetString("SFX","On");
		}
	}

	public void OnPointerUp(PointerEventData eventData)
	{
		if(redbar.activeInHierarchy){
			PlayerPrefs.SetString("SFX","On");
			redbar.SetActive (false);
			PlayerPrefs.Save();
		}else{
			PlayerPrefs.SetString("SFX","Off");
			redbar.SetActive (true);
			PlayerPrefs.Save();
		}
		print(PlayerPrefs.GetString("SFX"));
		}
	// Update is called once per frame
	void Update () {
		
	}
}
