/*
 * Caches this object's Image in Awake, so other scripts can read icon.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpeakerIcon : MonoBehaviour {
    [HideInInspector]
    public Image icon;
    void Awake()
    {
        icon = GetComponent<Image>();
    }

	void Update () {
    }
	
}
