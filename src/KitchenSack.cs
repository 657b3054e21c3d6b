using UnityEngine;

/// <summary>
/// Delegates to i once DaggerUsedOnSack is set, otherwise to j. The branch taken needs its
/// reference assigned.
/// </summary>
public class KitchenSack : Interaction {

	public Interaction i;
	public Interaction j;

	public override void Interact(){
          
      if (GameManager.VarManager.GetBool ("DaggerUsedOnSack")) {
      	i.Interact ();
      } else {
      	j.Interact ();
      }
   }
}
