using UnityEngine;
using UnityEngine.EventSystems;

namespace Map.Utils
{
    /// <summary>
    /// Tells whether the mouse or any touch is over a UI object, so map taps under the UI are
    /// ignored.
    /// </summary>
    public static class EventSystemWrapper
    {
        public static bool IsPointerOverGameObject()
        {
            var eventSystem = EventSystem.current;
            if (eventSystem == null)
                return false;

            if (eventSystem.IsPointerOverGameObject())
                return true;

            for (var i = 0; i < Input.touchCount; i++)
            {
                if (eventSystem.IsPointerOverGameObject(Input.GetTouch(i).fingerId))
                    return true;
            }
            return false;
        }
    }
}
