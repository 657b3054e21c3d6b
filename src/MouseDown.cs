using UnityEngine;


public class MouseDown : MonoBehaviour {
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Logs the clicked object's name to the console. Nothing else happens.
    /// </summary>
    void OnMouseDown()
    {
        print(gameObject.name);
    }

}
