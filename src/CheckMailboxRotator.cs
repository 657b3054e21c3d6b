/*
 * Controls one mailbox piece that slides on a SliderJoint2D and must be fitted onto a rotator. Its
 * collider stays on only while the rotator's z angle lies strictly between angleA and angleB and
 * the joint is at its upper limit. When the mouse is released inside that angle window with a
 * translation of 0 or less, the piece parents itself to the rotator. It also stops its joint, drag
 * and drag sound, and sets phattiDone, which CheckPuzzleMailbox reads.
 */
using UnityEngine;

public class CheckMailboxRotator : MonoBehaviour
{
    public GameObject rotator;
    public float angleA;
    public float angleB;
    public bool phattiDone;
    public AudioClip aClip;

    void Start()
    {

    }

    void Update()
    {
        // eulerAngles.z is reported in 0..360. For example, an angle of -90 reads as 270, so with
        // angleA 80 and angleB 100 only about 90 passes.
        if (rotator.transform.eulerAngles.z > angleA && rotator.transform.eulerAngles.z < angleB && GetComponent<SliderJoint2D>().limitState == JointLimitState2D.UpperLimit)
        {
            GetComponent<PolygonCollider2D>().enabled = true;
            rotator.GetComponent<PolygonCollider2D>().enabled = true;
        }
        else
        {
            GetComponent<PolygonCollider2D>().enabled = false;
        }


    }

    private void OnMouseUp()
    {
        if (rotator.transform.eulerAngles.z > angleA && rotator.transform.eulerAngles.z < angleB && GetComponent<SliderJoint2D>().jointTranslation <= 0)
        {
            this.GetComponent<AudioSource>().clip = aClip;
            if (PlayerPrefs.GetString("SFX") != "Off")
            {
                GetComponent<AudioSource>().PlayOneShot(GetComponent<AudioSource>().clip, 1f);
            }
            // Parenting makes the piece turn with the rotator. With the joint off and the body
            // kinematic, the joint and forces no longer move it.
            this.transform.SetParent(rotator.transform);
            this.GetComponent<SliderJoint2D>().enabled = false;
            this.GetComponent<SimpleDrag>().enabled = false;
            this.GetComponent<Rigidbody2D>().isKinematic = true;
            GetComponent<PolygonCollider2D>().enabled = false;
            GetComponent<PolygonCollider2D>().enabled = true;
            GetComponent<DragSound>().enabled = false;
            phattiDone = true;
        }
        else
        {
            GetComponent<PolygonCollider2D>().enabled = true;
        }

    }

    private void OnMouseDown()
    {
        // This reads this component's own phattiDone. Once the piece is fitted, pressing on it
        // keeps SimpleDrag off; before that, a press re-enables it.
        if (GetComponent<CheckMailboxRotator>().phattiDone == true)
        {
            GetComponent<SimpleDrag>().enabled = false;
        }
        else
        {
            GetComponent<SimpleDrag>().enabled = true;
        }
    }
}
