/*
 * Flips this sprite between its up and down images on a left-click release, with a click sound
 * unless SFX is "Off".
 */
using UnityEngine;

public class ButtonToggle : MonoBehaviour
{
    public Sprite btnUp;
    public Sprite btnDown;
    public AudioClip aClip;

    void OnMouseUp()
    {
        if (Input.GetMouseButtonUp(0))
        {
            if (PlayerPrefs.GetString("SFX") != "Off")
            {
                SoundManager.Instance.PlaySound(aClip, false);
            }
            // A sprite that matches neither image is left unchanged. The button puzzle checker
            // reads these sprites to judge the solution.
            if(GetComponent<SpriteRenderer>().sprite == btnDown)
            {
                GetComponent<SpriteRenderer>().sprite = btnUp;
            }
            else if (GetComponent<SpriteRenderer>().sprite == btnUp)
            {
                GetComponent<SpriteRenderer>().sprite = btnDown;
            }
        }
    }
}
