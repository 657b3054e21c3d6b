using UnityEngine;

public class EndGame : Interaction {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

	}

	public override void Interact()
	{

		// The flag, analytics event and scene switch all happen before ResetGame is called.
		GameManager.VarManager.SetBool("GameFinished",true);

		GA_Start.Instance.CustomEventLog ("Ended Game ","Game Finished", 1);
		GameManager.SceneSwitch("MenuScene"); 
		// ResetGame must be on the same GameObject; the save is deleted too, as the reset menu does.
		SaveSystem.DeleteSave();
		GetComponent<ResetGame>().Interact();

	}
}
