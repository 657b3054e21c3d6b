/*
 * Shows the help button, logs the screen and rebuilds the well from flags checked in story order,
 * each later flag overriding alphas an earlier one set. With BucketInWell and BucketFetched both
 * set, for example, the empty bucket ends hidden, rope1 visible and rope2 hidden, with the filled
 * bucket in the air.
 */
using UnityEngine;

public class RoomStartTheJungle : MonoBehaviour {
	public SpriteRenderer rope1, rope2, bucketOnWellEmpty, bucketInAirEmpty, bucketInAirFilled;
	public GameObject bucketFilledOnWell;
	public Hotspot rope, bucket;
	// Use this for initialization
	void Start () {
 		GameManager.TurnOnMenu ("HelpButton", .2f);
		GA_Start.Instance.ScreenLog("Jungle Main");
		if(GameManager.VarManager.GetBool("RopeUsed")){
			rope1.color = new Color(1,1,1,1);
			rope.TurnOff();
		}
		if(GameManager.VarManager.GetBool("BucketUsed")){
			bucketInAirEmpty.color = new Color(1,1,1,1);
		}
		if(GameManager.VarManager.GetBool("BucketInWell")){
			bucketInAirEmpty.color = new Color(1,1,1,0);
			rope1.color = new Color(1,1,1,0);
			rope2.color = new Color(1,1,1,1);
		}
		if(GameManager.VarManager.GetBool("BucketFetched")){
			bucketInAirFilled.color = new Color (1,1,1,1);
			bucketInAirEmpty.color = new Color(1,1,1,0);
			rope1.color = new Color(1,1,1,1);
			rope2.color = new Color(1,1,1,0);
		}
		// Picking the filled bucket puts it on the well as a clickable object, hides every other
		// bucket and rope2, and turns off both hotspots.
		if(GameManager.VarManager.GetBool("FilledBucketPicked")){
			bucketFilledOnWell.GetComponent<SpriteRenderer>().enabled = true;
			bucketFilledOnWell.GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
			bucketFilledOnWell.GetComponent<BoxCollider2D>().enabled = true;
			
			rope1.color = new Color (1,1,1,1);
			rope2.enabled = false;
			rope2.color = new Color(1,1,1,0);
			bucketInAirEmpty.color = new Color(1,1,1,0);
			bucketInAirFilled.color = new Color(1,1,1,0);
			rope.TurnOff();
			bucket.TurnOff();
		}
	}
}
