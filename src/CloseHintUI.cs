/*
 * Clicking this UI element hides the menu named HintUI through GameManager and sets the game state
 * back to Normal.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class CloseHintUI : MonoBehaviour, IPointerClickHandler
{
    public void OnPointerClick(PointerEventData eventData)
    {
        GameManager.TurnOffMenu(GameManager.GetMenu("HintUI"), 0.25f);
        GameManager.state = States.Normal;
    }
}
