/*
 * Each frame, tints the jewel sprite from knob-completion flags read through
 * GameManager.VarManager and from this object's rotation. The flags choose which colour channels
 * follow the absolute z component of the rotation quaternion, and the sprite colour is one minus
 * those values, so chosen channels fade as the jewel turns. With no flags or all three set, every
 * channel stays full and the sprite is white.
 */
using UnityEngine;
using DG.Tweening;

public class Jewel_Colorizer : MonoBehaviour
{
    public SpriteRenderer s_jewel;
    Rigidbody2D rb;

    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        // Channels start at zero, which means full intensity after the inversion below.
        float r = 0;
        float g = 0;
        float b = 0;



        // Checks run from most flags to fewest, so a matching pair wins over its single-flag
        // branches further down.
        if (GameManager.VarManager.GetBool("BlueKnobDone") && GameManager.VarManager.GetBool("RedKnobDone") && GameManager.VarManager.GetBool("GreenKnobDone"))
        {
            print("all");
        }
        else if (GameManager.VarManager.GetBool("RedKnobDone") && GameManager.VarManager.GetBool("BlueKnobDone"))
        {
            if (GameManager.VarManager.GetBool("WhiteKnobDone"))
            {
                g = Mathf.Abs(transform.rotation.z);
            }
            else
            {
                r = Mathf.Abs(transform.rotation.z / 2);
                g = Mathf.Abs(transform.rotation.z);
            }
        }
        else if (GameManager.VarManager.GetBool("BlueKnobDone") && GameManager.VarManager.GetBool("GreenKnobDone"))
        {
            r = Mathf.Abs(transform.rotation.z);
        }
        else if (GameManager.VarManager.GetBool("GreenKnobDone") && GameManager.VarManager.GetBool("RedKnobDone"))
        {
            if (GameManager.VarManager.GetBool("WhiteKnobDone"))
            {
                b = Mathf.Abs(transform.rotation.z);
            }
            else
            {
                b = Mathf.Abs(transform.rotation.z);
                g = Mathf.Abs(transform.rotation.z / 2);
            }
        }
        else if (GameManager.VarManager.GetBool("BlueKnobDone"))
        {
            // Example: a z rotation of 90 degrees gives a quaternion z of about 0.707, so red and
            // green drop to about 0.29 and the sprite turns blue.
            r = Mathf.Abs(transform.rotation.z);
            g = Mathf.Abs(transform.rotation.z);
        }
        else if (GameManager.VarManager.GetBool("RedKnobDone"))
        {
            g = Mathf.Abs(transform.rotation.z);
            b = Mathf.Abs(transform.rotation.z);
        }
        else if (GameManager.VarManager.GetBool("GreenKnobDone"))
        {
            r = Mathf.Abs(transform.rotation.z);
            b = Mathf.Abs(transform.rotation.z);
        };


        s_jewel.color = new Color(1 - r, 1 - g, 1 - b);

    }
}
