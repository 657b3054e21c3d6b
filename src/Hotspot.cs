using UnityEngine;
using UnityEngine.EventSystems;
using SmartLocalization;

/// <summary>
/// A clickable area of a room. A tap or click released on it runs interaction; released while an
/// inventory item is held, it runs itemInteraction instead: when itemName names the one item that
/// itemInteraction takes, any other item is refused with "Loc.CantWork"; left empty, every item
/// goes to itemInteraction. Nothing runs while the game is paused or when the release is over the UI.
/// </summary>
[RequireComponent(typeof(BoxCollider2D))]
public class Hotspot : MonoBehaviour
{
    public Interaction interaction;
    public Interaction itemInteraction;
    public string itemName;

    void Update()
    {
        if (GameManager.state == States.Paused) return;
        if (OnTouchDown() || onMouseUp())
        {
            if (GameManager.currentItem != null)
            {
                if (!string.IsNullOrEmpty(itemName) && GameManager.currentItem.name != itemName)
                    GameManager.PlaySpeech(LanguageManager.Instance.GetTextValue("Loc.CantWork"), true);
                else if (itemInteraction != null) itemInteraction.Interact();
            }
            else if (interaction != null)
            {
                interaction.Interact();
            }
        }
    }

    public void TurnOn()
    {
        enabled = true;
        GetComponent<BoxCollider2D>().enabled = true;
    }

    public void TurnOff()
    {
        enabled = false;
        GetComponent<BoxCollider2D>().enabled = false;
    }

    /// <summary>
    /// True when the first touch ends over this hotspot's collider and not over the UI.
    /// </summary>
    protected bool OnTouchDown()
    {
        if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended)
        {
            if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId)) return false;
            return IsUnder(Input.GetTouch(0).position);
        }
        return false;
    }

    /// <summary>
    /// True when the mouse button is released over this hotspot's collider and not over the UI.
    /// </summary>
    protected bool onMouseUp()
    {
        if (!Input.GetMouseButtonUp(0) || EventSystem.current.IsPointerOverGameObject()) return false;
        return IsUnder(Input.mousePosition);
    }

    bool IsUnder(Vector2 screenPoint)
    {
        return Physics2D.Raycast(Camera.main.ScreenToWorldPoint(screenPoint), Vector2.zero).collider == GetComponent<Collider2D>();
    }
}
