/*
 * Unity component that sets, appends and reads the Text on its GameObject, restoring the stored
 * HintText string at Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class HintText : MonoBehaviour {
   

    // Use this for initialization
    void Start () {

        SetText(GameManager.VarManager.GetString("HintText"));
    }

    public void SetText(string text)
    {
        GetComponent<Text>().text = text;
    }

    public void AddText(string text)
    {
        GetComponent<Text>().text += text;

    }

    internal string GetText()
    {
        return GetComponent<Text>().text;
    }
}
