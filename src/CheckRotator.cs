/*
 * At Start only, disables the circle collider once SpiderPuzzleDone is set. It enables
 * RotationalVelocity unless the SFX preference is exactly "Off".
 */
using UnityEngine;

public class CheckRotator : MonoBehaviour
{
    void Start()
    {
        if (GameManager.VarManager.GetBool("SpiderPuzzleDone"))
        {
            GetComponent<CircleCollider2D>().enabled = false ;
        }

        if (PlayerPrefs.GetString("SFX") != "Off")
        {
            GetComponent<RotationalVelocity>().enabled = true;
        }
        else
        {
            GetComponent<RotationalVelocity>().enabled = false;
        }
    }

    
}
