// Stand-in for Unity UI's UnityEngine.UI.Toggle (Unity 5.5/5.6). isOn holds its value and fires onValueChanged
// when it changes; a click flips it when the toggle is active and interactable.
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    /// <summary>
    /// An on/off switch.
    /// </summary>
    public class Toggle : Selectable, IPointerClickHandler
    {
        /// <summary>
        /// The event a change of isOn fires, with the new value.
        /// </summary>
        [Serializable]
        public class ToggleEvent : UnityEvent<bool>
        {
        }

        [SerializeField]
        private bool _isOn;

        public ToggleEvent onValueChanged = new ToggleEvent();

        public bool isOn
        {
            get { return _isOn; }
            set
            {
                if (_isOn == value)
                {
                    return;
                }
                _isOn = value;
                onValueChanged.Invoke(_isOn);
            }
        }

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (!IsActive() || !IsInteractable())
            {
                return;
            }
            isOn = !isOn;
        }
    }
}
