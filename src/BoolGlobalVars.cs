/// <summary>
/// A named flag kept by the GlobalVaribalManager asset.
/// </summary>
[System.Serializable]
public class BoolGlobalVars
{
    public string name;
    public bool value;
}
