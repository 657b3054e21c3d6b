/*
 * Start hides sr, and each physics step recolors it from the body's rotation. Example: a rotation
 * of -100 gives r = |-50| = 50, so the color is (50, 25, 100, 255).
 */
using UnityEngine;

public class Colorizer : MonoBehaviour
{
    public SpriteRenderer sr;
    private Rigidbody2D rb;
    public GameObject go;

    public byte r;
    public byte alpha;
  
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
       sr.GetComponent<SpriteRenderer>().enabled = false;

    }

    /// <summary>
    /// Runs on the physics step because it reads rb.rotation. sr stays hidden unless something else
    /// re-enables it.
    /// </summary>
    void FixedUpdate()
    
    {
        r = (byte)System.Math.Abs(rb.rotation*0.5);
            sr.color= new Color32(r,(byte)(r/2), (byte)(r * 2), 255);
    }
}
