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
            set => currentSystem = value;
        }

        public bool IsPointerOverGameObject() => Engine.pointerOverUI;
        public bool IsPointerOverGameObject(int pointerId) => Engine.pointerOverUI;
    }

    public abstract class AbstractEventData
    {
        public bool used { get; private set; }
        public void Use() => used = true;
    }

    public class BaseEventData : AbstractEventData
    {
        public BaseEventData(EventSystem eventSystem) { currentInputModule = eventSystem; }
        internal EventSystem currentInputModule;
    }

    public class PointerEventData : BaseEventData
    {
        public enum InputButton { Left = 0, Right = 1, Middle = 2 }

        public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }

        public int pointerId { get; set; }
        public Vector2 position { get; set; }
        public InputButton button { get; set; }
    }

    public interface IEventSystemHandler { }
    public interface IPointerDownHandler : IEventSystemHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler : IEventSystemHandler { void OnPointerUp(PointerEventData eventData); }
    public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }
    public interface IPointerEnterHandler : IEventSystemHandler { void OnPointerEnter(PointerEventData eventData); }
    public interface IPointerExitHandler : IEventSystemHandler { void OnPointerExit(PointerEventData eventData); }
    public interface IBeginDragHandler : IEventSystemHandler { void OnBeginDrag(PointerEventData eventData); }
    public interface IDragHandler : IEventSystemHandler { void OnDrag(PointerEventData eventData); }
    public interface IEndDragHandler : IEventSystemHandler { void OnEndDrag(PointerEventData eventData); }
    public interface IDropHandler : IEventSystemHandler { void OnDrop(PointerEventData eventData); }
}
