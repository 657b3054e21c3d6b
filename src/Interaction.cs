/*
 * Base class whose Interact does nothing. Subclasses override it with their own effect.
 */
using UnityEngine;

public class Interaction : MonoBehaviour {

    public virtual void Interact() {
    }

}
