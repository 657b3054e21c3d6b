/*
 * On Interact, plays the clip unless SFX is "Off", then steps through the crow frames, showing
 * each for time seconds. While animating is set, further Interact calls are ignored.
 */
using System.Collections;
using UnityEngine;

public class CrowSitting : Interaction
{
    public Sprite[] crow;
    public Sprite spr;

    public int i;
    public float time;
    bool animating;

    void Start () {
        // spr records the sprite shown at Start. When the loop ends, the renderer keeps the last
        // frame.
        spr = GetComponent<SpriteRenderer>().sprite;
	}
	
    public override void Interact()
    {

        if (animating)
        {
            return;
        }
        StartCoroutine(runCrow());

    }

    IEnumerator runCrow()
    {
        animating = true;
        if (PlayerPrefs.GetString("SFX") != "Off")
        {
            GetComponent<AudioSource>().PlayOneShot(GetComponent<AudioSource>().clip, 1f);
        }
        foreach (Sprite frame in crow)
        {
            GetComponent<SpriteRenderer>().sprite = frame;
            // For example, 5 frames with time 0.1 take about 0.5 s. animating is cleared only
            // after the last wait.
            yield return new WaitForSeconds(time);
        }
        animating = false;      
    }
	
}
