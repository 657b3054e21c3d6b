// Stand-in for the Unity engine's UI package (UnityEngine.UI) and UnityEngine.Events: Text,
// Image, Button, ScrollRect and UnityAction. Nothing is drawn; they hold what the game sets.
namespace UnityEngine.Events
{
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);
}

namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
    public class Graphic : MonoBehaviour
    {
        public Color color { get; set; } = Color.white;
        public RectTransform rectTransform => transform as RectTransform;
    }

    public class Text : Graphic
    {
        public string text { get; set; } = "";
    }

    public class Image : Graphic
    {
        public Sprite sprite { get; set; }
    }

    public class Selectable : MonoBehaviour
    {
        public bool interactable { get; set; } = true;
    }

    public class Button : Selectable { }

    public class ScrollRect : MonoBehaviour
    {
        public bool horizontal { get; set; } = true;
    }
}
