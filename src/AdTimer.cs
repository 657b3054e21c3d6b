/*
 * A single instance survives scene loads and, every 180 seconds, sends ShowAd to the object tagged
 * AdObject; ResetTimer restarts the wait.
 */
using UnityEngine;

public class AdTimer : MonoBehaviour {
	public static AdTimer at;
	private float timer;
	private bool timeStart;
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		timer += Time.deltaTime;
		// (120*60)/40 is integer math giving 180 seconds.
		if (timer > (120*60)/40)
		{
			timer = 0;
			GameObject.FindGameObjectWithTag("AdObject").SendMessage("ShowAd");
		}
	}
	public void ResetTimer(){timer = 0;}
	void Awake()
	{
		if(!at)
		{
			at = this;
			DontDestroyOnLoad(gameObject);
		}
		else
		{
			Destroy(gameObject);
		}
	}
}
