/*
 * Displays the collected-coin count on the Text component of this object. When a pointer is
 * released over it, it shares a Facebook link whose description carries that count. Awake fills
 * the label from the saved CollectedCoins value and publishes the static instance. UpdateScore
 * later rewrites the label with the score passed in.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;



public class HUD : MonoBehaviour, IPointerUpHandler {
   /// <summary>
   /// Instance returns the HUD whose Awake ran last, and null before any has run.
   /// </summary>
   static HUD instance = null;

   public static HUD Instance {
      get {
         return instance;
      }
   }

   public void OnPointerUp (PointerEventData eventData) {
      if(Facebook.Unity.FB.IsInitialized){
         Uri contentURL = new Uri("https://www.facebook.com/example-game-page");

         string s  = GameManager.VarManager.GetInt("CollectedCoins") + " hidden coins collected.";

         Facebook.Unity.FB.ShareLink(contentURL,"The Shadow of Devilwood",s);
      }
      else{
         Facebook.Unity.FB.Init();
         Uri contentURL = new Uri("https://www.facebook.com/example-game-page");

         string s  = GameManager.VarManager.GetInt("CollectedCoins") + " hidden coins collected.";

         Facebook.Unity.FB.ShareLink(contentURL,"The Shadow of Devilwood",s);
      }


   }

   void Awake () {
      instance = this;
      GetComponent<Text>().text = "Collected Coins : " + GameManager.VarManager.GetInt("CollectedCoins");
   }

   public void UpdateScore (int score) {
      GetComponent<Text>().text = "Collected Coins : " + score;
   }
}
