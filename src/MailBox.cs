using DG.Tweening;
using UnityEngine;

/// <summary>
/// Delegates to i once MailBoxOpened is set. Until then it opens the mailbox puzzle scene and plays
/// aClip.
/// </summary>
public class MailBox : Interaction {
	public Interaction i;

		public AudioClip aClip;

	public override void Interact(){
		if (GameManager.VarManager.GetBool("MailBoxOpened")) {
			i.Interact ();
		} else {
			GameManager.SceneSwitch(Scenes.MailboxPuzzle);
         SoundManager.Instance.PlaySound(aClip, false);

		}
   
   }
}
