/*
 * Puzzle tile that starts at a random 90, 180 or 270 degrees and turns 90 degrees per left click
 * until EdgeChestPuzzleDone is set. done is true only when the tracked angle i is 0.
 */
using UnityEngine;
using DG.Tweening;

public class RotateTile : MonoBehaviour {
	int i;
	public bool done;

	// Use this for initialization
	void Start () {
		// The int overload excludes 4, so i is 1, 2 or 3 and a tile never starts solved.
		i = Random.Range (1, 4);

		if(i == 1)
			i = 90;
		else if(i == 2)
			i = 180;
		else if(i==3)
			i = 270;

		transform.DORotate(new Vector3 (0f, 0f, i),0);
	}
	public void OnMouseDown()

	{
		if(Input.GetMouseButtonDown(0)){ //right btn is 1

			//if edge chest done
			if(GameManager.VarManager.GetBool("EdgeChestPuzzleDone")){return;}

			transform.GetComponent<SpriteRenderer> ().sortingLayerName = "PuzzlePiece";
			rotateTile ();
		}
	}
	void rotateTile(){
		i = i + 90;
		transform.DORotate(new Vector3 (0f, 0f, i), 0.2f);
		if(PlayerPrefs.GetString("SFX")!="Off"){
			GetComponent<AudioSource>().Play();
		}
		// Wraps after the tween starts, so a tile at 270 tweens to 360 and i becomes 0.
		if (i >= 360) {
			i = 0;
		}
	}
	// Update is called once per frame
	void Update () {
		Invoke ("assignValue", 0.02f);
	}

	void assignValue(){
		transform.GetComponent<SpriteRenderer> ().sortingLayerName = "Default";
		if (i == 0) {
			done = true;
		} else {
			done = false;
		}
	}
}
