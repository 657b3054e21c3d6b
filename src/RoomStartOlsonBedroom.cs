using UnityEngine;

/// <summary>
/// Room-start hook for the bedroom; it restores no saved state.
/// </summary>
public class RoomStartOlsonBedroom : MonoBehaviour {
	void Start () {
		
	}

	void Update () {
		
	}
}
