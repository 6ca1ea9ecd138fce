/*
 * A popup body with confirm and decline buttons. Show takes a nested Data object with text, a
 * title and an accept callback. The bindable texts fall back to localized "Yes"/"No" or empty
 * content when a field is null. Accept closes the popup and then runs the callback.
 */
using System;
using Binding;
using UnityEngine.Events;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
    public class YesNoContent :PopupContent
    {
      public  new class Data
        {
            public string Content;
            public string Title;
            public string YesText;
            public string NoText;
            public UnityAction AcceptEvent;
        }
        private Data _data;
        #region Properties

        [Bindable]
        public string NoText
        {
            get { return _data == null || _data.NoText == null ? I2.Loc.ScriptLocalization.No : _data.NoText; }
        }

        [Bindable]
        public string YesText
        {
            get { return _data == null || _data.YesText == null ? I2.Loc.ScriptLocalization.Yes : _data.YesText; }
        }

        [Bindable]
        public string InfoText
        {
            get { return _data == null || _data.Content == null ? string.Empty : _data.Content; }
              
        }
        #endregion
        public void Accept()
        {
            // The popup closes before the callback runs. An exception from the callback, including
            // one from a null AcceptEvent, is logged and not thrown back to the button handler.
            CloseSelf();
            try
            {
                _data.AcceptEvent();
            }
            catch (Exception ex)
            {
                UnityEngine.Debug.LogException(ex);
            }
           
        }

        protected override void Show(object data)
        {
            // Any other payload type is ignored, and base.Show is not called, so the popup content
            // is not shown.
            if (!(data is Data)) return;

            _data = (Data)data;
            _title = _data.Title;

            base.Show(data);
        }
    }
}
