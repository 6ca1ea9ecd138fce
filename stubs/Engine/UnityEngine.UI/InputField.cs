// Stand-in for Unity UI's UnityEngine.UI.InputField (Unity 5.5/5.6). text holds its value (a new value is cut to
// characterLimit when that is above 0) and fires onValueChanged when it changes; there is no keyboard.
using System;
using UnityEngine.Events;

namespace UnityEngine.UI
{
    /// <summary>
    /// An editable text field.
    /// </summary>
    public class InputField : Selectable
    {
        /// <summary>
        /// The event a change of text fires, with the new text.
        /// </summary>
        [Serializable]
        public class OnChangeEvent : UnityEvent<string>
        {
        }

        [SerializeField]
        private string _text = string.Empty;

        [SerializeField]
        private int _characterLimit;

        [SerializeField]
        private OnChangeEvent _onValueChanged = new OnChangeEvent();

        public OnChangeEvent onValueChanged
        {
            get { return _onValueChanged; }
            set { _onValueChanged = value; }
        }

        public int characterLimit
        {
            get { return _characterLimit; }
            set { _characterLimit = Math.Max(0, value); }
        }

        public string text
        {
            get { return _text; }
            set
            {
                string newText = value ?? string.Empty;
                if (_characterLimit > 0 && newText.Length > _characterLimit)
                {
                    newText = newText.Substring(0, _characterLimit);
                }
                if (_text == newText)
                {
                    return;
                }
                _text = newText;
                _onValueChanged.Invoke(_text);
            }
        }

        /// <summary>
        /// Would focus the field for typing; there is no keyboard here.
        /// </summary>
        public void ActivateInputField()
        {
        }
    }
}
