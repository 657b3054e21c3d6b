using UnityEngine;

/// <summary>
/// Analytics events of the game. No analytics service is used here: each event is written to the
/// log.
/// </summary>
public class GA_Start
{
    public static readonly GA_Start Instance = new GA_Start();

    public void ScreenLog(string screen)
    {
        Debug.Log("Analytics screen: " + screen);
    }

    public void CustomEventLog(string category, string action, long value)
    {
        Debug.Log("Analytics event: " + category + " / " + action + " / " + value);
    }

    public void CollectedCoinsLog()
    {
        CustomEventLog("Coins", "coin collected", GameManager.VarManager.GetInt("CollectedCoins"));
    }

    public void PlayStart()
    {
        CustomEventLog("Play", "play start", 0);
    }
}
