/*
 * Uses DOTween to start three tweens at once, all lasting time seconds. sr fades out and then logs
 * through ShowMessage, target slides to marker's anchored position, and target's Text fades out.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class CustomActions : Interaction
{
    public float time;
    public SpriteRenderer sr;
    public RectTransform target;
    public RectTransform marker;

    public override void Interact()
    {
        sr.DOFade(0, time).OnComplete(() => ShowMessage());
        target.DOAnchorPos(marker.anchoredPosition,time);
        target.GetComponent<Text>().DOFade(0,time);
    }

    void ShowMessage()
    {
        print("Done");
    }
}
