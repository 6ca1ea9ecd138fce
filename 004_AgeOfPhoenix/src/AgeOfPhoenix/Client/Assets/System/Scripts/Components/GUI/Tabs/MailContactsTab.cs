using System;
using AgeOfPhoenix.Client.Assets.System.Core;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs
{
    /// <summary>
    /// The Mail window's contacts tab. It hosts the MailContacts window's tabs (favourites,
    /// conversations, blacklist) in its own container, and shows a chosen conversation in its
    /// chat pane when the layout has one, otherwise in the private chat window.
    /// </summary>
    public class MailContactsTab : AnItemsTab
    {
        /// <summary>
        /// The contact lists the tab switches between.
        /// </summary>
        private enum TabType
        {
            Favorites,
            Conversations,
            Blacklist
        }

        [SerializeField]
        private Chat_PrivateTab _chatTab;

        private TabType _currentState = TabType.Conversations;

        [Binding.Bindable(ReturnType = typeof(TabType))]
        private Enum State
        {
            get { return _currentState; }
        }

        [Binding.Bindable]
        private bool HasChat
        {
            get { return _chatTab != null && _chatTab.gameObject.activeSelf; }
        }

        protected override void ActivateCore(object data)
        {
            if (_chatTab != null)
            {
                _chatTab.SetParentWindow(ParentWindow, _chatTab.transform.parent, false);
                _chatTab.Activate(false);
                _chatTab.gameObject.SetActive(false);
            }

            ShowTab((int)_currentState);
        }

        protected override void DeactivateCore()
        {
            if (_chatTab != null)
            {
                _chatTab.Deactivate();
            }
        }

        /// <summary>
        /// The index is the tab's place in the MailContacts window.
        /// </summary>
        public void ShowTab(int index)
        {
            _currentState = (TabType)index;

            var tab = Game.UI.GetTab(WindowId.MailContacts, index);
            if (tab == null)
            {
                return;
            }

            tab.SetParentWindow(ParentWindow, ItemsContainer.transform);
            tab.Activate();

            MakeBindReadyAndRebindAll();
        }

        public void ShowChatWith(UserId userId)
        {
            if (_chatTab == null)
            {
                Game.UI.GetTab<Chat_PrivateTab>(WindowId.PrivateChat).OpenWith(userId);
                return;
            }

            _chatTab.ShowChat(userId);
            RaisePropertyChanged("HasChat");
        }

        /// <summary>
        /// Hides the chat pane, as when the list it was chosen from is empty.
        /// </summary>
        public void ClearContent()
        {
            if (_chatTab == null)
            {
                return;
            }

            _chatTab.gameObject.SetActive(false);
            RaisePropertyChanged("HasChat");
        }
    }
}
