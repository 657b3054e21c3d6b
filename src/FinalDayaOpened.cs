/*
 * Opening the final daya switches the game state to OlsenGame, sets two progress flags, shows the
 * ready spider and hides the raw one, then plays its sound unless SFX is Off.
 */
using UnityEngine;

public class FinalDayaOpened : Interaction {
	
	public override void Interact()
    {
        GameManager.VarManager.state = GameState.OlsenGame;
        GameManager.VarManager.SetBool("SpiderReadyDone", true);
        GameManager.VarManager.SetBool("FinalDayaOpened", true);
        GameObject.FindGameObjectWithTag("SpiderReady").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.FindGameObjectWithTag("SpiderReady").GetComponent<BoxCollider2D>().enabled = true;
        GameObject.FindGameObjectWithTag("SpiderRaw").GetComponent<SpriteRenderer>().enabled = false;

        if (PlayerPrefs.GetString("SFX") != "Off")
        {
            GetComponent<AudioSource>().Play();
        }
    }
}
