// Stand-in for Unity UI's UnityEngine.EventSystems handler interfaces (Unity 5.5/5.6) that the client implements.
namespace UnityEngine.EventSystems
{
    /// <summary>
    /// Marks a receiver of UI events.
    /// </summary>
    public interface IEventSystemHandler
    {
    }

    /// <summary>
    /// Receives a click (press and release over the same object).
    /// </summary>
    public interface IPointerClickHandler : IEventSystemHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }

    /// <summary>
    /// Receives a pointer press.
    /// </summary>
    public interface IPointerDownHandler : IEventSystemHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    /// <summary>
    /// Receives a pointer release.
    /// </summary>
    public interface IPointerUpHandler : IEventSystemHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }

    /// <summary>
    /// Receives the pointer entering the object.
    /// </summary>
    public interface IPointerEnterHandler : IEventSystemHandler
    {
        void OnPointerEnter(PointerEventData eventData);
    }

    /// <summary>
    /// Receives the pointer leaving the object.
    /// </summary>
    public interface IPointerExitHandler : IEventSystemHandler
    {
        void OnPointerExit(PointerEventData eventData);
    }

    /// <summary>
    /// Receives each step of a drag.
    /// </summary>
    public interface IDragHandler : IEventSystemHandler
    {
        void OnDrag(PointerEventData eventData);
    }

    /// <summary>
    /// Receives a scroll wheel step.
    /// </summary>
    public interface IScrollHandler : IEventSystemHandler
    {
        void OnScroll(PointerEventData eventData);
    }
}
