using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Asset listing every item of the game.
/// </summary>
[CreateAssetMenu(menuName = "Point n Click/Inventory Database")]
public class InvDatabase : ScriptableObject
{
    public List<Item> items = new List<Item>();
}
