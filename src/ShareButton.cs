/*
 * On pointer release, shares a fixed page link through the Facebook SDK with a title and a line
 * counting the player's CollectedCoins.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System;

public class ShareButton : MonoBehaviour, IPointerUpHandler
{
   


    public void OnPointerUp(PointerEventData eventData)
    {
        var uri = new Uri("https://game-page.example/");
        // For example, 5 coins gives "5 hidden coins collected."
        var s = GameManager.VarManager.GetInt("CollectedCoins") + " hidden coins collected.";

            Facebook.Unity.FB.ShareLink(uri,"The Shadow of Devilwood",s);
    }
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
