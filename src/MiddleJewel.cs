/*
 * Responds to a click on the middle jewel with one of two spoken lines. The first plays only when
 * AllPowderBottlesUsed and the Green, Red, White and Blue knob flags are all set; otherwise the
 * player is told to adjust the beakers first.
 */
using UnityEngine;
using UnityEngine.UI;
using SmartLocalization;
public class MiddleJewel : Interaction {
	public override void Interact ()
	{
		if (GameManager.VarManager.GetBool ("AllPowderBottlesUsed") && GameManager.VarManager.GetBool ("GreenKnobDone") && GameManager.VarManager.GetBool ("RedKnobDone") && GameManager.VarManager.GetBool ("WhiteKnobDone") && GameManager.VarManager.GetBool ("BlueKnobDone")) {
            GameManager.PlaySpeech("Some thing is missing here........",true);
        }
        else {
            GameManager.PlaySpeech("I have to adjust all the bekers first .....",true);
        }
	}
}
