/*
 * Once ScareCrowDone is set, each frame schedules MoveIt 0.5 s later, so the object starts moving
 * about half a second after the flag. Each call advances it by speed times deltaTime toward target
 * until it arrives.
 */
using UnityEngine;

public class MoveCrow : MonoBehaviour {

    public GameObject target;
    public float speed;
    public bool Moved;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
        if (GameManager.VarManager.GetBool("ScareCrowDone"))
        {
            Invoke("MoveIt", 0.5f);
        }
        
    }

    void MoveIt()
    {
        if (transform.position == target.transform.position)
        {
            return;
        }

        float step = speed * Time.deltaTime;

        transform.position = Vector3.MoveTowards(transform.position, target.transform.position, step);
    }
}
