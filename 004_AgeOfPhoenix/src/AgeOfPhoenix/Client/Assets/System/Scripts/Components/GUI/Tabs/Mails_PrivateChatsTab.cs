/*
 * Lists private chats, either favorites or all conversations depending on a serialized flag, as a
 * mail tab keyed by the other user's id. Any chat or message change from the contacts manager
 * drops the active item and clears and rebinds the list. Bulk and single-item remove and mark-read
 * send requests and refresh the list or the control panel when they finish. The unread count sums
 * unread messages over all private chats.
 */
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using Binding;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.Utils;
using UnityEngine;


namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs
{
    public class Mails_PrivateChatsTab : AMailTab<UserId>
    {
        /// <summary>
        /// Chooses favorites instead of all conversations as the source of Items.
        /// </summary>
        [SerializeField]
        private bool isFavorites;

        protected Mail_PrivateChatItem _currentActiveItem;

        [Bindable]
        public override Collection Items
        {
            get
            {
                // When the chosen list is empty, the contacts tab of the standalone mail window is
                // cleared as well.
                var chatList = isFavorites ? Game.State.MailContactsManager.GetFavorites : Game.State.MailContactsManager.GetConversations;

                if  (chatList.Count() == 0)
                    UI.GetTab<MailContactsTab>(WindowId.Mail, (int) MailsViewType.Standalone).ClearContent();

                return new Collection(chatList);
            }
        }

        [Bindable]
        private bool NoMessages
        {
            get { return Items.IsEmpty; }
        }

        protected override void ActivateCore(object data)
        {
            Game.State.MailContactsManager.ListenPrivateChatCahnged(Lifetime, OnPrivateChatChanged);
            Game.State.MailContactsManager.ListenPrivateMessageChanged(Lifetime, OnPrivateMessageChanged);

            base.ActivateCore(data);

            // Runs after the base activation so the remembered chat reopens its details.
            if (_currentActiveItem != null)
                _currentActiveItem.OpenDetailInfo();
        }

        /// <summary>
        /// Sums over GetPrivateChats whatever the favorites flag says.
        /// </summary>
        public override uint GetNotificationsCount()
        {
            return (uint)Game.State.MailContactsManager.GetPrivateChats.Sum(chat => chat.UnreadMessages);
        }

        /// <summary>
        /// Dropping the active item lets the next item set up become active again.
        /// </summary>
        private void OnPrivateMessageChanged(UserId userId, PrivateMailEntry chat)
        {
            _currentActiveItem = null;
            ClearItemsAndRebindAll();
        }

        private void OnPrivateChatChanged(PrivateMailList chat)
        {
            _currentActiveItem = null;
            ClearItemsAndRebindAll();
        }

        /// <summary>
        /// A chat is keyed by its second user id.
        /// </summary>
        protected override UserId GetKey(object data)
        {
            return ((PrivateMailList)data).SecondUserId;
        }

        /// <summary>
        /// Sends nothing when no chat is ticked; the list is reset when the call returns, whether
        /// or not ack.Result is true.
        /// </summary>
        public override void Remove()
        {
            var ids = CheckedIds;

            if (ids.Count == 0)
                return;

            Game.State.MailContactsManager.RemovePrivateChats(ids).Then(ack =>
            {
                _currentActiveItem = null;
                ClearItemsAndRebindAll();
            });
        }

        protected override void RemoveItem(UserId responderId)
        {
            Game.State.MailContactsManager.RemovePrivateChat(responderId).Then(ack =>
            {
                ShowControlPanel = CheckedAny;
                RaisePropertyChanged("ShowControlPanel");
            });
        }

        public override void MarkAsRead()
        {
            var ids = CheckedIds;

            if (ids.Count == 0)
                return;

            Game.State.MailContactsManager.MarkPrivateChatsAsRead(ids).Then(ack =>
            {
                if (ack.Result)
                {
                    // On success every item is unticked before the list is cleared and rebound.
                    _items.ForEach(item =>
                    {
                        item.Value.Checked = false;
                    });

                    _currentActiveItem = null;
                    ClearItemsAndRebindAll();
                }
            });
        }

        /// <summary>
        /// After one chat is marked read, the control panel stays visible only while some item is
        /// still ticked.
        /// </summary>
        protected override void MarkAsRead(UserId responderId)
        {
            Game.State.MailContactsManager.MarkPrivateChatAsRead(responderId).Then(ack =>
            {
                ShowControlPanel = CheckedAny;
                RaisePropertyChanged("ShowControlPanel");
            });
        }
    }
}
