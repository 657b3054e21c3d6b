/*
 * A base asset type for actions, with Run and ShowGui as virtual hooks for subclasses; the base
 * Run only logs and the base ShowGui does nothing.
 */
using UnityEngine;
using System;

[System.Serializable]
public class Actions : ScriptableObject
{
    [HideInInspector]
    public bool isRunning;
    [HideInInspector]
    public float time;
    public ActionType actionType;

    public virtual void Run()
    {
        Debug.Log("Runnign base action");
    }

    public virtual void ShowGui()
    {

    }

}
