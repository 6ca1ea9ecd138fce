/*
 * Generic message popup with a single OK button; the caller passes a Data object carrying text,
 * title, button label, button color, a close-button flag and an optional accept callback.
 */
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using I2.Loc;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
    public class OkContent : PopupContent
    {
        public class Data
        {
            public string Content;
            public string Title;
            public string OkText;
            /// <summary>
            /// Copied into the base popup's close-button flag; it stays true unless the caller sets
            /// it otherwise.
            /// </summary>
            public bool DisabelCloseBtn = true;
            public UnityAction AcceptEvent;
            public ButtonColor ButtonColor;
        }

        [SerializeField]
        Button _okBtn;
        Data _data;

        [Binding.Bindable]
        public string OkText { get { return _data == null || _data.OkText == null ? ScriptLocalization.Ok : _data.OkText; } }

        [Binding.Bindable]
        public string InfoText { get { return _data == null || _data.Content == null ? string.Empty : _data.Content; } }

        [Binding.Bindable(ReturnType = typeof(ButtonColor))]
        public global::System.Enum ButtonColor
        {
            get { return _data.ButtonColor; }
        }

        protected override void Show(object data)
        {
            if (!(data is Data))
                return;

            _data = (Data)data;
            // Title and close flag go into the base fields that PopupContent.Show reads when it
            // opens the popup, so they must be set before base.Show.
            _title = _data.Title;
            _disabelCloseBtn = _data.DisabelCloseBtn;

            // Listeners are cleared first so reopening the popup does not stack handlers; when an
            // accept callback is given, it runs before the popup closes itself.
            _okBtn.onClick.RemoveAllListeners();
            var action = new UnityEngine.Events.UnityAction(CloseSelf);
            if (_data.AcceptEvent != null)
            {
                action = () =>
                   {
                       _data.AcceptEvent();
                       CloseSelf();
                   };
            }
            _okBtn.onClick.AddListener(action);
            base.Show(data);
        }
    }
}
