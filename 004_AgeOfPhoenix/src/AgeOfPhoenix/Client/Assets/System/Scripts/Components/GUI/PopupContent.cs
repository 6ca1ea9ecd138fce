/*
 * Base class for popup contents: Open routes the content through the UI manager, Show registers it
 * with the popup system under a title and button flags, and Hide unregisters it. A private open
 * flag pairs each Show with at most one Close.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.System.Core.Extensions;
using I2.Loc;
using MelteLio.StrategyX.Client.Assets.System.Scripts.Components.GUI.PopupComponents;
using UnityEngine;
using UnityEngine.Events;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
    public class PopupContent : UIController
    {
        [SerializeField]
        protected string _titleText;
        [SerializeField]
        protected bool _disabelCloseBtn;
        [SerializeField]
        protected bool _enableMarkerBtn;

        protected string _title;

        private bool _isOpen = false;

        public PopupWindows.EPopupWindowType popupWindowType = PopupWindows.EPopupWindowType.defaultPopup;

        public virtual void Open(object data = null)
        {
            Game.UI.Manager.ShowPopup(this, data);
        }

        #region UIController methods

        protected override void Hide(UIController nextController = null)
        {
            base.Hide();
            // Close is sent only if Show ran since the last Hide, so a repeated Hide does nothing.
            if (_isOpen)
                Game.UI.Popups.Close(this, nextController);
            _isOpen = false;
        }

        protected override void Show(object data)
        {
            _isOpen = true;

            // A per-call _title set by a subclass wins; otherwise the serialized _titleText key is
            // localized with Get(). The marker flag is passed inverted.
            Game.UI.Popups.Open(this, string.IsNullOrEmpty(_title) ? _titleText.Get() : _title, _disabelCloseBtn, !_enableMarkerBtn);

            base.Show(data);
          
            AgeOfPhoenix.Client.Assets.System.Core.Game.UI.Manager.NotifyOnUIAction(UIActionKind.PopupOpened, this);
        }

        #endregion UIController methods
    }
}
