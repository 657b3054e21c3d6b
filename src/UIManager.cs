using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One menu prefab: GameInit makes a copy named name, shown at start only if enableOnStart.
/// </summary>
[System.Serializable]
public class UIMenu
{
    public string name;
    public Canvas canvas;
    public bool enableOnStart;
}

/// <summary>
/// Asset listing the cursor prefab and the menu prefabs that GameInit builds in every scene.
/// </summary>
[CreateAssetMenu(menuName = "Point n Click/UI Manager")]
public class UIManager : ScriptableObject
{
    public GameObject cursor;
    public List<UIMenu> gUI = new List<UIMenu>();
}
