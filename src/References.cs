using UnityEngine;

/// <summary>
/// Asset loaded from Resources as "References": the item database, the variables and the coins
/// that the GameManager, ResetGame and SaveSystem share.
/// </summary>
[CreateAssetMenu(menuName = "Point n Click/References")]
public class References : ScriptableObject
{
    public InvDatabase inventoryManager;
    public VariableManager varManager;
    public CoinsManager coinsManager;
}
