/*
 * Shows the current inventory item's icon as a cursor image taken from the first child. Update
 * moves the image to the mouse while GameManager.currentItem is set.
 */
using UnityEngine;
using UnityEngine.UI;

public class CursorUI : MonoBehaviour
{
    public static Image img;
    // Use this for initialization
    void Start() {
         // img is static and is set only here, so EnableCursor and DisbleCursor need this Start to
         // have run first.
         img = transform.GetChild(0).GetComponent<Image>();
        img.enabled = false;
    }

    // Update is called once per frame
    void Update() {
        if (GameManager.currentItem == null) return;

        img.transform.position = Input.mousePosition;
    }

    public static void EnableCursor() {
        // GameManager.currentItem must be set before this is called, since its icon is read here.
        img.sprite = GameManager.currentItem.icon;
        img.enabled = true;
    }

    public static void DisbleCursor() {
        img.enabled = false;
    }
}
