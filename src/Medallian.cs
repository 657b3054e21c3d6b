using UnityEngine;

/// <summary>
/// Delegates to i once AllMedalsPlaced is set, otherwise opens the medallion puzzle scene. The clip
/// plays in both cases.
/// </summary>
public class Medallian : Interaction {

	public Interaction i;
  		public AudioClip clip;


   public override void Interact(){
		
		if (GameManager.VarManager.GetBool("AllMedalsPlaced")) {
			i.Interact ();
			SoundManager.Instance.PlaySound(clip, false);

		} else {
			GameManager.SceneSwitch(Scenes.MedallianPuzzle);
			SoundManager.Instance.PlaySound(clip, false);
		}
   }
}
