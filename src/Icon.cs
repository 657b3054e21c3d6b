using UnityEngine;

/// <summary>
/// The sprite of the item with ID id, kept by IconsDatabase.
/// </summary>
[System.Serializable]
public class Icon
{
    public int id;
    public Sprite icon;
}
