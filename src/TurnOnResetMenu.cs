/*
 * Any click opens the ResetMenu through GameManager.TurnOnMenu, passing 0.25.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class TurnOnResetMenu : MonoBehaviour, IPointerClickHandler{

    


    public void OnPointerClick(PointerEventData eventData)
    {
        GameManager.TurnOnMenu(GameManager.GetMenu("ResetMenu"), .25f);
    }
}
