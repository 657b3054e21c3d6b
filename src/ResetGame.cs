/*
 * Resets progress for a new game. It clears item picked and used flags, global bools, every
 * variable's bool, int and string, coin picks and the live inventory lists. It also sets the state
 * to BoatScene. Awake runs this automatically when no save exists.
 */
using UnityEngine;

public class ResetGame : Interaction {

    void Awake()
    {
        if (!SaveSystem.IsSaveExist())
        {
            Interact();
        }

    }

    public override void Interact()
    {
        References r = Resources.Load<References>("References");
        GameManager.VarManager.state = GameState.BoatScene;

        GlobalVaribalManager g = Resources.Load<GlobalVaribalManager>("Global Varibal Manager");

        foreach(Item item in r.inventoryManager.items)
        {
            item.picked = false;
            item.used = false;
        }


        foreach (BoolGlobalVars bgv in g.boolVars)
        {
            bgv.value = false;
        }

        foreach (Variable v in r.varManager.vars)
        {
            v.boolValue = false;
            v.intValue = 0;
            v.stringValue = string.Empty;
        }



        foreach (Coin c in r.coinsManager.coins)
        {
            c.picked = false;
            // This counter reset sits inside the coin loop, so with no coins it is not reset here.
            GameManager.VarManager.SetInt("CollectedCoins", 0);
        }

        GameManager.inventory.items.Clear();
        GameManager.inventory.newItems.Clear();

GA_Start.Instance.CustomEventLog("Game Reset", "Rest", 0);
        Debug.Log("Game has been reset......");
    }

    
}
