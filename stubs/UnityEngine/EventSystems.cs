// Stand-in for the Unity engine's event system (UnityEngine.EventSystems): EventSystem.current
// answers IsPointerOverGameObject with Engine.pointerOverUI; the pointer handler interfaces are
// called by the host, as Unity's event system would after its UI raycast.
namespace UnityEngine.EventSystems
{
    public class EventSystem : MonoBehaviour
    {
        static EventSystem currentSystem;

        // Always present: made on first use (outside any scene, as an asset-like hidden object).
        public static EventSystem current
        {
            get
            {
                if (currentSystem == null) currentSystem = Engine.CreatePrefab("EventSystem").AddComponent<EventSystem>();
                return currentSystem;
            }
        }

        public bool IsPointerOverGameObject() => Engine.pointerOverUI;
        public bool IsPointerOverGameObject(int pointerId) => Engine.pointerOverUI;
    }

    public class PointerEventData
    {
        public PointerEventData(EventSystem eventSystem) { }
    }

    public interface IPointerDownHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler { void OnPointerUp(PointerEventData eventData); }
    public interface IPointerClickHandler { void OnPointerClick(PointerEventData eventData); }
    public interface IPointerEnterHandler { void OnPointerEnter(PointerEventData eventData); }
    public interface IBeginDragHandler { void OnBeginDrag(PointerEventData eventData); }
    public interface IDragHandler { void OnDrag(PointerEventData eventData); }
    public interface IDropHandler { void OnDrop(PointerEventData eventData); }
}
