/*
 * Places the combined oar in its region. It sets the game state to MuteGate_NoScareCrow, resets
 * the hint cycle, fades in the oar sprite, marks CombinedOar used and plays aClip.
 */
using UnityEngine;
using UnityEngine.UI;
using SmartLocalization;
public class OarRegion : Interaction
{
    public SpriteRenderer oarRegion;
    public AudioClip aClip;
    public override void Interact()
    {
        GameManager.VarManager.state = GameState.MuteGate_NoScareCrow;
        HintSystem.hint = true;
        GameManager.VarManager.SetBool("Hint", false);
        GameManager.VarManager.SetInt("HintItr", 0);
        GameManager.EnableSpriteWithTween(oarRegion, 0.25f);
        GameManager.GetInvItem("CombinedOar").used = true;
        SoundManager.Instance.PlaySound(aClip, false);
        // The one-second delay leaves time for the 0.25-second sprite tween before the scene
        // changes.
        Invoke("ChangeScene", 1f);
        
    }
    /// <summary>
    /// Goes to MainScene once MuteGateSceneDialoguesDone is set, and to the MuteGateSceneDialogues
    /// scene otherwise.
    /// </summary>
    void ChangeScene()
    {
        if(GameManager.VarManager.GetBool("MuteGateSceneDialoguesDone"))
        {
            GameManager.SceneSwitch("MainScene");
        }
        else
        {
            GameManager.SceneSwitch("MuteGateSceneDialogues");
        }
    }
}
