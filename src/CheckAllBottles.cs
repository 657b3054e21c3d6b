/*
 * Each frame sets AllPowderBottlesUsed once all four colored bottle flags are true, and stops
 * checking after that flag is set.
 */
using UnityEngine;

public class CheckAllBottles : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		if(GameManager.VarManager.GetBool("AllPowderBottlesUsed")){return;}
		if(GameManager.VarManager.GetBool("GreenBottleUsed")&&
			GameManager.VarManager.GetBool("WhiteBottleUsed")&&
			GameManager.VarManager.GetBool("RedBottleUsed")&&
			GameManager.VarManager.GetBool("BlueBottleUsed")){
			GameManager.VarManager.SetBool("AllPowderBottlesUsed",true);
		}
	}
}
