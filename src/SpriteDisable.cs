/*
 * Interaction hides every sprite renderer listed in sprites; nothing here shows them again.
 */
using UnityEngine;

public class SpriteDisable : Interaction {



    public SpriteRenderer[] sprites;
    public override void Interact()
    {
       
            foreach (SpriteRenderer  go in sprites)
            {
               go.enabled =false;
            }
        
    }
}
