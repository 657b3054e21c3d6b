/*
 * Says the key-missing line while KeyHoleKeyDone is unset. Once that flag is saved, it does
 * nothing.
 */
using SmartLocalization;
using UnityEngine;

public class KeyHoleDef : Interaction {

   
   public override void Interact(){
      if(!GameManager.VarManager.GetBool("KeyHoleKeyDone")){
         GameManager.PlaySpeech(LanguageManager.Instance.GetTextValue("Loc.KeyMissing") ,true);
      }
	}
}
