using UnityEngine;

/// <summary>
/// Delegates to i when CabPuzzleDone is set and to j otherwise. Both branches then play the
/// attached AudioSource unless the SFX preference is Off.
/// </summary>
public class MaxCabinetFar : Interaction {

	public Interaction i;
	public Interaction j;

	public override void Interact(){
          
      if (GameManager.VarManager.GetBool ("CabPuzzleDone")) {
      	i.Interact ();
         if(PlayerPrefs.GetString("SFX") != "Off"){
		      GetComponent<AudioSource>().Play();
         }
        
      } else {
      	j.Interact ();
         if(PlayerPrefs.GetString("SFX") != "Off"){
		      GetComponent<AudioSource>().Play();
         }
        
      }
   }
}
