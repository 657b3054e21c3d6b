/*
 * Clones the assigned object at start, then MouseAttached shows the clone at the mouse's world
 * point.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class AttachToMouse : MonoBehaviour {
	
	public GameObject _gameObject;
	Vector3 mousePos;

	// Use this for initialization
	void Start () {
		DrawSprite();
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void MouseAttached(){
		mousePos = Input.mousePosition;
		mousePos = Camera.main .ScreenToWorldPoint(mousePos);
		_gameObject.SetActive(true);
		// Lerp clamps t to 1, so this lands on the mouse point, with z dropped to zero.
		_gameObject.transform.position = Vector2.Lerp(_gameObject.transform.position, mousePos, 2);
	}

	public void DrawSprite(){
		_gameObject = Instantiate (_gameObject);
	}
}
