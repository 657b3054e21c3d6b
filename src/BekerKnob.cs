/*
 * Knob that flips between 0 and -90 degrees on touch or click and stores its state in the bool
 * varName. It only turns once varNameTochk is set; otherwise it plays a localized speech line.
 */
using UnityEngine;
using DG.Tweening;
using SmartLocalization;

public class BekerKnob : Hotspot {
	public string varName, varNameTochk;
	public AudioClip clip;

	bool turning;

	/// <summary>
	/// Restores the saved pose: an instant -90 when varName is set, otherwise a half-second tween
	/// to 0.
	/// </summary>
	void Awake(){
		if(GameManager.VarManager.GetBool(varName)){
			transform.DORotate (new Vector3 (0f, 0f, -90), 0);
		}else{
			transform.DORotate (new Vector3 (0f, 0f, 0f), 0.5f);
		}
	}

	// Update is called once per frame
	void Update () {
		if(OnTouchDown() || onMouseUp()){
			if(!GameManager.VarManager.GetBool (varNameTochk)){
				GameManager.PlaySpeech (LanguageManager.Instance.GetTextValue("Loc.FillBottleFirst"), true);
				return;
			}
			// turning blocks further taps until DoneAnim clears it at the end of the tween, while
			// varName flips at once.
			if(turning){return;}
			turning = true;
			SoundManager.Instance.PlaySound (clip, false);
			if(GameManager.VarManager.GetBool(varName)){
				transform.DORotate (new Vector3 (0f, 0f, 0f), 0.5f).OnComplete(DoneAnim);
				GameManager.VarManager.SetBool (varName, false);
			}else{
				transform.DORotate (new Vector3 (0f, 0f, -90), 0.5f).OnComplete(DoneAnim);
				GameManager.VarManager.SetBool (varName, true);
			}
		}
	}

	void checkKnob(){
		
	}

	void DoneAnim(){
		turning = false;
	}
}
