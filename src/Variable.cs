/// <summary>
/// One named game variable; a flag, a counter and a text live side by side under the same name.
/// </summary>
[System.Serializable]
public class Variable
{
    public string name;
    public bool boolValue;
    public int intValue;
    public string stringValue = string.Empty;
}
