/*
 * Slides lid to the target marker's recorded Awake position over 1 s, shows the pouch and enables
 * its collider, and sets StatuePuzzleDone.
 */
using UnityEngine;
using DG.Tweening;

public class MoveSprite : Interaction {

    public GameObject lid;
    public Marker target;
    public AudioClip aClip;
    public SpriteRenderer pouch;
    public BoxCollider2D pouchCol;
    
    public override void Interact()
    {
        Sequence move = DOTween.Sequence();
        move.Append(lid.transform.DOMove(target.position, 1));
        pouch.enabled = true;
        pouchCol.enabled = true;
        GameManager.VarManager.SetBool("StatuePuzzleDone", true);
    }
}
