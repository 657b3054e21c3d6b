/*
 * Restores the final puzzle scene on load and logs the screen. For each of the pink, purple and
 * brown jewels already placed, the slot shows the jewel sprite. The renderer's box collider is
 * enabled, and the jewel's placement hotspot turns off. Once SymbolsDecoded is set, the code
 * sprite is tinted white. The symbol hotspot then turns off with its box collider disabled.
 */
using UnityEngine;

public class RoomStartFinalPuzzle : MonoBehaviour {

    public SpriteRenderer pinkJewelSR;
    public SpriteRenderer purpleJewelSR;
    public SpriteRenderer brownJewelSR;
    public SpriteRenderer codeSR;
    public Sprite pinkJewel;
    public Sprite purpleJewel;
    public Sprite brownJewel;

    public Hotspot pinkJewelHS;
    public Hotspot purpleJewelHS;
    public Hotspot brownJewelHS;
    public Hotspot symbolHS;

    // Use this for initialization
    void Start() {

        GA_Start.Instance.ScreenLog("Final Puzzle");

        if (GameManager.VarManager.GetBool("PinkJewelPlaced"))
        {
            pinkJewelSR.sprite = pinkJewel;
            pinkJewelSR.GetComponent<BoxCollider2D>().enabled = true;
            pinkJewelHS.TurnOff();
        }
        if (GameManager.VarManager.GetBool("PurpleJewelPlaced"))
        {
            purpleJewelSR.sprite = purpleJewel;
            purpleJewelHS.TurnOff();
            purpleJewelSR.GetComponent<BoxCollider2D>().enabled = true;
        }
        if (GameManager.VarManager.GetBool("BrownJewelPlaced"))
        {
            brownJewelSR.sprite = brownJewel;
            brownJewelHS.TurnOff();
            brownJewelSR.GetComponent<BoxCollider2D>().enabled = true;
        }

        if (GameManager.VarManager.GetBool("SymbolsDecoded"))
        {
            codeSR.color = Color.white;
            symbolHS.TurnOff();
            symbolHS.GetComponent<BoxCollider2D>().enabled = false;
        }
    }
}
