using UnityEngine;

/// <summary>
/// One inventory item of the item database. Items combine when the dragged item's combineID is
/// the other's ID; discription and combineDiscription are language keys. The icon is not saved:
/// GameManager.CopyInv sets it again from the icons database.
/// </summary>
[System.Serializable]
public class Item
{
    public string name;
    [System.NonSerialized]
    public Sprite icon;
    public int ID;
    public int combineID = -1;
    public int resultID = -1;
    public bool canCombine;
    public bool retainAfterCombine;
    public string discription;
    public string combineDiscription;
    public bool picked;
    public bool used;
}
