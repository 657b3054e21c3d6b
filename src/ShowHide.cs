/*
 * Slides the parent panel to world Y 49 or -49 with DOTween. It moves on a click, on pointer entry
 * while the left button is held and no current item is set, or through ShowInv. The arrow child
 * rotates only after the move finishes, and the animating flag drops requests until then.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;

public class ShowHide : MonoBehaviour, IPointerDownHandler, IPointerEnterHandler
{
    private bool show;

    private bool animating;

    public static ShowHide instance;

    private void Start()
    {
        instance = this;
    }

    private void Update()
    {
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        Interact();
    }

    private void FlipArrow()
    {
        // Cleared in the move's completion callback, so clicks during the 0.25s tween are ignored.
        animating = false;

        // Interact has already toggled show, so after opening to 49 this is true and the arrow
        // turns back to 0 degrees.
        if (show)
        {
            transform.GetChild(1).transform.DORotate(new Vector3(0, 0, 0), 0.2f);
        }
        else
        {
            transform.GetChild(1).transform.DORotate(new Vector3(0, 0, 180), 0.2f);
        }
    }

    public void Interact()
    {
        if (animating)
        {
            return;
        }

        animating = true;
        if (show)
        {
            transform.parent.DOMoveY(-49, 0.25f).OnComplete(FlipArrow);
        }
        else
        {
            transform.parent.DOMoveY(49, 0.25f).OnComplete(FlipArrow);
        }
        show = !show;
    }

    public void ShowInv()
    {
        if (animating)
        {
            return;
        }
        animating = true;
        transform.parent.DOMoveY(49, 0.25f).OnComplete(FlipArrow);
        show = true;
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        if (GameManager.currentItem != null)
        {
            return;
        }

        if (Input.GetMouseButton(0))
        {
            Interact();
        }
    }
}
