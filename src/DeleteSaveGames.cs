/*
 * Delete speaks the localized Loc.Reset text, removes the save and then clears all PlayerPrefs.
 * That also drops the SFX setting and the sceneName key that other classes read or write.
 */
using UnityEngine;
using SmartLocalization;

public class DeleteSaveGames : MonoBehaviour {

	// Use this for initialization
	void Start () {

    }
	
	public void Delete () {
        GameManager.PlaySpeech(LanguageManager.Instance.GetTextValue("Loc.Reset"), true);
        SaveSystem.DeleteSave();
        PlayerPrefs.DeleteAll();
	}
}
