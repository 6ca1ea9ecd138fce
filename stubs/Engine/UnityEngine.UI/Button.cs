// Stand-in for Unity UI's UnityEngine.UI.Button (Unity 5.5/5.6). A click (OnPointerClick with the left button, or
// onClick.Invoke()) runs onClick when the button is active and interactable.
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    /// <summary>
    /// A clickable button.
    /// </summary>
    public class Button : Selectable, IPointerClickHandler
    {
        /// <summary>
        /// The event a click fires.
        /// </summary>
        [Serializable]
        public class ButtonClickedEvent : UnityEvent
        {
        }

        [SerializeField]
        private ButtonClickedEvent _onClick = new ButtonClickedEvent();

        public ButtonClickedEvent onClick
        {
            get { return _onClick; }
            set { _onClick = value; }
        }

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (!IsActive() || !IsInteractable())
            {
                return;
            }
            _onClick.Invoke();
        }
    }
}
