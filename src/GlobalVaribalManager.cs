using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Asset loaded from Resources as "Global Varibal Manager"; ResetGame clears its flags.
/// </summary>
[CreateAssetMenu(menuName = "Point n Click/Global Varibal Manager")]
public class GlobalVaribalManager : ScriptableObject
{
    public List<BoolGlobalVars> boolVars = new List<BoolGlobalVars>();
}
