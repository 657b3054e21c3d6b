/*
 * Hint button. It starts disabled unless a hint is available. A click then consumes the hint,
 * disables the button, opens HintUI, computes and stores the hint text, pauses the game, and
 * schedules ReEnableHint on GameManager.i after 90 seconds.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class TurnOnHintUI : MonoBehaviour, IPointerClickHandler {

	// Use this for initialization
	void Start () {   
        if (!HintSystem.hint) GetComponent<UnityEngine.UI.Button>().interactable = false;
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public void OnPointerClick(PointerEventData eventData)
    {
        if(HintSystem.hint) {
            GA_Start.Instance.CustomEventLog("Hint","hint button click", 0);
            print(GameManager.VarManager.state+":"+GameManager.VarManager.GetInt("HintItr"));
            HintSystem.hint = false;
            GetComponent<UnityEngine.UI.Button>().interactable = false;
            GameManager.TurnOnMenu("HintUI", .25f);
        HintSystem.CalculateHint();
        GameManager.VarManager.SetString("HintText", GameManager.hintText.GetText());
        GameManager.i.Invoke("ReEnableHint", 90f);
        GameManager.state = States.Paused; //stop the game
        }
    }
}
