using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Asset holding every game variable by name and the story stage. An unknown name reads false, 0
/// or an empty string, and setting it adds the variable.
/// </summary>
[CreateAssetMenu(menuName = "Point n Click/Variable Manager")]
public class VariableManager : ScriptableObject
{
    public List<Variable> vars = new List<Variable>();
    public GameState state;

    Variable Find(string name)
    {
        return vars.Find(v => v.name == name);
    }

    Variable Get(string name)
    {
        Variable v = Find(name);
        if (v == null)
        {
            v = new Variable { name = name };
            vars.Add(v);
        }
        return v;
    }

    public bool GetBool(string name)
    {
        Variable v = Find(name);
        return v != null && v.boolValue;
    }

    public void SetBool(string name, bool value)
    {
        Get(name).boolValue = value;
    }

    public int GetInt(string name)
    {
        Variable v = Find(name);
        return v == null ? 0 : v.intValue;
    }

    public void SetInt(string name, int value)
    {
        Get(name).intValue = value;
    }

    public string GetString(string name)
    {
        Variable v = Find(name);
        return v == null || v.stringValue == null ? string.Empty : v.stringValue;
    }

    public void SetString(string name, string value)
    {
        Get(name).stringValue = value;
    }
}
