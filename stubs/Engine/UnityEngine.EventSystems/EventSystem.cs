// Stand-in for Unity UI's UnityEngine.EventSystems.EventSystem (Unity 5.5/5.6). No input module runs: the start
// program or a test delivers pointer events by calling the handlers.
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
    /// <summary>
    /// The scene's event system; the first enabled one is EventSystem.current.
    /// </summary>
    public class EventSystem : UIBehaviour
    {
        private static readonly List<EventSystem> _systems = new List<EventSystem>();

        public static EventSystem current
        {
            get { return _systems.Count > 0 ? _systems[0] : null; }
        }

        /// <summary>
        /// No pointer input reaches the stand-in, so no pointer is ever over an object.
        /// </summary>
        public bool IsPointerOverGameObject()
        {
            return false;
        }

        public bool IsPointerOverGameObject(int pointerId)
        {
            return false;
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            _systems.Add(this);
        }

        protected override void OnDisable()
        {
            _systems.Remove(this);
            base.OnDisable();
        }
    }
}
