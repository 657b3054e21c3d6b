using UnityEngine;

/// <summary>
/// Delegates to i once KitchenChestOpened is set, otherwise to j. The branch taken needs its
/// reference assigned.
/// </summary>
public class KitchenChest : Interaction {

	public Interaction i;
	public Interaction j;

	public override void Interact(){
          
      if (GameManager.VarManager.GetBool ("KitchenChestOpened")) {
      	i.Interact ();
      } else {
      	j.Interact ();
      }
   }
}
