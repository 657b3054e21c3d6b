/*
 * Watches fourteen rotating tiles and, once all of them report done, marks the edge chest puzzle
 * solved and switches to the "OlsonEdge" scene.
 */
using UnityEngine;

public class CheckPuzzleEdgeChest : MonoBehaviour
{
    public GameObject[] tiles;
    public AudioClip aClip;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // After it is solved, the checking stops for the rest of the session.
        if (GameManager.VarManager.GetBool("EdgeChestPuzzleDone"))
        {
            return;
        }
        checkIt();
    }

    void checkIt()
    {
        // Only indexes 0 to 13 are read, so the array needs at least fourteen entries, and any
        // beyond that are ignored.
        if (tiles[0].GetComponent<RotateTile>().done && tiles[1].GetComponent<RotateTile>().done && tiles[2].GetComponent<RotateTile>().done &&
            tiles[3].GetComponent<RotateTile>().done && tiles[4].GetComponent<RotateTile>().done && tiles[5].GetComponent<RotateTile>().done &&
            tiles[6].GetComponent<RotateTile>().done && tiles[7].GetComponent<RotateTile>().done && tiles[8].GetComponent<RotateTile>().done &&
            tiles[9].GetComponent<RotateTile>().done && tiles[10].GetComponent<RotateTile>().done && tiles[11].GetComponent<RotateTile>().done &&
            tiles[12].GetComponent<RotateTile>().done && tiles[13].GetComponent<RotateTile>().done)
        {
            GameManager.VarManager.SetBool("EdgeChestPuzzleDone", true);
            // Setting the flag before the delayed call means changeScene is scheduled once.
            Invoke("changeScene", 0.5f);
        }
    }

    /// <summary>
    /// Starts the scene switch and plays the clip unless SFX is "Off".
    /// </summary>
    void changeScene()
    {
        GameManager.SceneSwitch("OlsonEdge");
        if (PlayerPrefs.GetString("SFX") != "Off")
        {
            SoundManager.Instance.PlaySound(aClip, false);
        }
    }
}
