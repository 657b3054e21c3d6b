using UnityEngine;
using UnityEngine.EventSystems;

[RequireComponent(typeof(Rigidbody2D))]
public class RotateWithMouse : MonoBehaviour
{

    //Message will be sended when rotation complite
    public string Message = string.Empty;

    public float angleSnape = 10f;//Snape protected rotation value(ex. angleSnape = 10f, final angle will be 0,10,20,30....350 etc.);


    public float backForce;
    //Startup angle between mouse and transform.position
    float baseAngle;

    Rigidbody2D rigidbody2D;
    bool backSpring = true;


    void Awake()
    {
        rigidbody2D = GetComponent<Rigidbody2D>();
        rigidbody2D.gravityScale = 0;//Zeroing gravity, Object no need to be fall
    }

    protected void OnMouseDown()
    {

        // Presses over UI are ignored so the object doesn't turn behind a menu.
        if (EventSystem.current.IsPointerOverGameObject())
            return;
        // If you touch h the UI, the playe doesn't move
        if (Input.touchCount > 0)
        {
            if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId))
                return;
        }


        Vector3 dir = Camera.main.WorldToScreenPoint(transform.position);//Load to variable world position of object
        dir = Input.mousePosition - dir;//Calculate mouse position sobtract from transform.position
        baseAngle = Mathf.Atan2(dir.y, dir.x) * Mathf.Rad2Deg;//Calculate base angle between mouse and transform.position
        // Subtracting the current facing keeps the grab offset, so the object doesn't snap its
        // right side to the pointer on the first drag frame.
        baseAngle -= Mathf.Atan2(transform.right.y, transform.right.x) * Mathf.Rad2Deg; //& Vector3 right to do it fair for 2d rotation
        // Spring torque stops while held, so LateUpdate doesn't push against the drag.
        backSpring = false;

    }

    protected void OnMouseUp()
    {
        //Using Snape value after rotation
        rigidbody2D.MoveRotation(Mathf.Round(rigidbody2D.rotation / angleSnape) * angleSnape);
        backSpring = true;
        //Sending message to this object
        if (Message.Length > 0)
            SendMessage(Message, SendMessageOptions.DontRequireReceiver);

        // Clears spin left over from dragging.
        rigidbody2D.angularVelocity = 0;
    }

    protected void OnMouseDrag()
    {
        // The solved attic chest locks its own dials (PuzzlePieces) only, not the later dials.
        if (GetComponent<PuzzlePieces>() == null || !GameManager.VarManager.GetBool("ChestPuzzleAttic"))
        {


            // If you touch h the UI, the playe doesn't move
            if (EventSystem.current.IsPointerOverGameObject())
                return;

            if (Input.touchCount > 0)
            {
                if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId))
                    return;
            }


            Vector3 dir = Camera.main.WorldToScreenPoint(transform.position);
            dir = Input.mousePosition - dir;
            float angle = Mathf.Atan2(dir.y, dir.x) * Mathf.Rad2Deg - baseAngle;//Calculate angle betwen mouse and transform.position
            // Eases toward the target by deltaTime*8 of the gap each frame. LerpAngle takes the
            // shorter way around 360.
            rigidbody2D.MoveRotation(Mathf.LerpAngle(rigidbody2D.rotation, angle, Time.deltaTime * 8));
        }

    }


    private void LateUpdate()
    {
        if (!backSpring) { return; }


        // Applied every frame while released, so any nonzero backForce keeps turning the body.
        rigidbody2D.AddTorque(backForce);
    }


}
