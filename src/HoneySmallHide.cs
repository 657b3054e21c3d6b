/*
 * Hides the small honey bottle sprite and flags the Honey item as picked. This code does not add
 * Honey to the inventory.
 */
using UnityEngine;

public class HoneySmallHide : Interaction {
   
	public SpriteRenderer honeyBottleS;

	public override void Interact()
	{
		honeyBottleS.enabled = false;

        GameManager.GetInvItem("Honey").picked = true;
        
	}		
    
    void checkItem()
    {
        
    }
}
