/*
 * Knob that turns 45 degrees per left click until StorePuzzleDone is set, wrapping i back to 0 at
 * 360.
 */
using UnityEngine;
using DG.Tweening;


public class Rotateknob : MonoBehaviour {

	public int i;
	// Use this for initialization
	void Start () {
		// Range(1, 6) yields 1 to 5, so a start of 45 or of 135 is each twice as likely as 270.
		i = Random.Range (1, 6);

		if(i == 1)
			i = 45;
		else if(i == 2)
			i = 45;
		else if(i == 3)
			i = 135;
		else if (i == 4)
			i = 135;
		else if(i == 5)
			i = 270;
		else
			i = 270;

		transform.DORotate(new Vector3(0f,0f,i),0);
	}
	public void OnMouseDown()

	{	
		if(GameManager.VarManager.GetBool("StorePuzzleDone")){return;}

		if(Input.GetMouseButtonDown(0)){ //right btn is 1
			rotateKnob ();
			print (i);
		}
	}
	void rotateKnob(){
		i = i + 45;
		transform.DORotate (new Vector3 (0f, 0f, i), 0.2f);
		if(PlayerPrefs.GetString("SFX")!="Off"){
			GetComponent<AudioSource>().Play();
		}
		if (i >= 360) {
			i = 0;
		}
	}
}
