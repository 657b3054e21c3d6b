/*
 * Tracks whether the collider named symbolName is inside this trigger. While it is,
 * positionMatching is true, child holds that object and target holds whatever GameObject.Find
 * returns for targetName.
 */
using UnityEngine;

public class CheckSymbol : MonoBehaviour
{
    public GameObject child;
    public GameObject target;
    public bool positionMatching;
    public string symbolName;
    public string targetName;

    // Update is called once per frame
    void Update()
    {
       
    }

 

   

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.name == symbolName)
        {
            print(other.name);
            positionMatching = true;
            child = other.gameObject;
            target = GameObject.Find(targetName);
        }
        else
        {
            // A collider with a different name clears child but leaves positionMatching and target
            // unchanged. So with the symbol still inside, child reads null while positionMatching
            // stays true.
            child = null;
        }
    }

    void OnTriggerExit2D(Collider2D other)
    {
        if (other.name == symbolName)
        {
            positionMatching = false;
            child = null;
            target = null;
        }
    }
}
