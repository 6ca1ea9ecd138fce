// Stand-in for the native mobile input field plugin (MobileInput): a text field that the device keyboard edits.
using System;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// A text field edited through the device's own keyboard; setting text fires onValueChanged when it changes.
/// </summary>
public class MobileInput : MonoBehaviour
{
    /// <summary>
    /// The event a change of text fires, with the new text.
    /// </summary>
    [Serializable]
    public class OnChangeEvent : UnityEvent<string>
    {
    }

    private string _text = string.Empty;

    public OnChangeEvent onValueChanged = new OnChangeEvent();

    public string text
    {
        get { return _text; }
        set
        {
            value = value ?? string.Empty;
            if (value == _text)
            {
                return;
            }
            _text = value;
            onValueChanged.Invoke(value);
        }
    }
}
