/*
 * Clicking hides the ResetMenu menu through GameManager and leaves GameManager.state as it is.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class CloseResetMenu : MonoBehaviour, IPointerClickHandler {

    public void OnPointerClick(PointerEventData eventData)
    {
        GameManager.TurnOffMenu(GameManager.GetMenu("ResetMenu"), 0.25f);
    }

}
