using UnityEngine;

public class SaveGame : MonoBehaviour {


	// Use this for initialization
	void Start () {
        // Saves whenever a scene containing this object starts.
        SaveSystem.Save();
    }
}
