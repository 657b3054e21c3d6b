using UnityEngine;

public class CustomInt : Interaction {

	public override void Interact ()
	{

		// Cycles OnTopSlot: Eagle becomes Dragon, any other non-empty value is cleared. When it is
		// empty, Eagle is written.
		if (GameManager.VarManager.GetString("OnTopSlot") == string.Empty) {

			print(GameManager.VarManager.GetString("OnTopSlot"));

			GameManager.VarManager.SetString("OnTopSlot","Eagle");

		} else if(GameManager.VarManager.GetString("OnTopSlot") == "Eagle") {

			print("Eagle");

			GameManager.VarManager.SetString("OnTopSlot","Dragon");

		}else GameManager.VarManager.SetString ("OnTopSlot", string.Empty);


	}


}
