using UnityEngine;

/// <summary>
/// Spawns 12 pins, 30° apart, starting at 195° (-165+360), covering the full circle.
/// </summary>
public class InitPins : MonoBehaviour {

    public GameObject gameobj;
	// Use this for initialization
	void Start () {

        float angle = -165f+360;

        for (int i = 0; i < 12; i++)
        {
            GameObject g = Instantiate(gameobj);
            g.transform.rotation = Quaternion.Euler(0, 0, angle);
            angle += 30f;
        }
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
