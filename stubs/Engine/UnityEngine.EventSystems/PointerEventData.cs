// Stand-in for Unity UI's UnityEngine.EventSystems.BaseEventData/PointerEventData (Unity 5.5/5.6): a pointer event
// as the handlers receive it. The cameras are settable so that whoever delivers the event can fill them in.
namespace UnityEngine.EventSystems
{
    /// <summary>
    /// Data of one UI event.
    /// </summary>
    public class BaseEventData
    {
        public BaseEventData(EventSystem eventSystem)
        {
        }
    }

    /// <summary>
    /// Data of one pointer (mouse or touch) event.
    /// </summary>
    public class PointerEventData : BaseEventData
    {
        public PointerEventData(EventSystem eventSystem) : base(eventSystem)
        {
        }

        public Vector2 position { get; set; }

        public Vector2 delta { get; set; }

        public Vector2 scrollDelta { get; set; }

        public Camera enterEventCamera { get; set; }

        public Camera pressEventCamera { get; set; }
    }
}
