/*
 * Connects the shared chat tab base to the kingdom channel of the chat manager. Activation marks
 * kingdom chat as the current chat. The overrides send history loading, message listing and
 * posting to the kingdom-specific manager calls. The IContentFiller members forward to the base
 * list methods. The local cache is dropped only when the manager flags kingdom chat, and the
 * manager is told afterwards.
 */
using System.Collections.Generic;

using AgeOfPhoenix.Client.Assets.System.Core;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs;

using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;

using UnityEngine;


namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs
{
    public class Chat_CommonTab : AChatTabNew, IContentFiller
    {

        #region AChatTab implementation

        /// <summary>
        /// Kingdom chat is marked current before the base activation runs.
        /// </summary>
        protected override void ActivateCore(object data)
        {

            Game.State.ChatManager.CurrentActiveChat = ClientChatManager.ActiveChat.KingdomChat;

            base.ActivateCore(data);
        }

        /// <summary>
        /// The cache is cleared and the last-seen tick reset to 0 together, so no cached items
        /// remain with a stale last time. Then CacheIsCleared reports the reset back to the
        /// manager.
        /// </summary>
        protected override void ClearCacheIfNeeded()
        {
            if (Game.State.ChatManager.NeedClearCache(ClientChatManager.ActiveChat.KingdomChat))
            {
                _itemsCache.Clear();
                _lastTimeUtcTicks = 0;
                Game.State.ChatManager.CacheIsCleared(ClientChatManager.ActiveChat.KingdomChat);
            }
        }

        /// <summary>
        /// Both listeners are bound to the given lifetime, so they stop when it ends.
        /// </summary>
        protected override void SubscribeToChatChanged(Lifetime lifetime)
        {
            Game.State.ChatManager.ListenKingdomChatChange(lifetime, OnChatChanged);
            Game.State.ChatManager.ListenKingdomChatHistoryChange(lifetime, OnChatReceiveHistory);
        }

        /// <summary>
        /// Returns nothing: loaded history reaches the tab through the history listener registered
        /// in SubscribeToChatChanged.
        /// </summary>
        protected override void LoadMoreHistory(long lastMessageTime)
        {
            Game.State.ChatManager.GetKingdomChatHistory(lastMessageTime);
        }

        protected override IEnumerable<ClientChatMessageEntry> GetChatMessages()
        {
            return Game.State.ChatManager.GetKingdomChatMessages();
        }

        /// <summary>
        /// On completion, whatever the result, the input is emptied and sending is re-enabled, with
        /// both bindings refreshed; only a failed ack also shows its error id.
        /// </summary>
        protected override UnityTools.Threading.IUnityTask<BoolAck> PostChatMessage(string message)
        {
            return Game.State.ChatManager.PostKingdomChatMessage(message).Then(res =>
            {
                MessageText = string.Empty;
                _sendEnable = true;
                RaisePropertyChanged("MessageText");
                RaisePropertyChanged("SendEnable");
                if (!res.Result)
                    UI.Manager.ShowError(res.ErrorMessageId);
            });
        }

        /// <summary>
        /// Explicit interface members that only forward to the base list methods.
        /// </summary>
        GameObject IContentFiller.GetListItem(int index, int itemType, GameObject obj)
        {
            return GetListItem(index, itemType, obj);
        }

        int IContentFiller.GetItemCount()
        {
            return GetItemCount();
        }

        int IContentFiller.GetItemType(int index)
        {
            return GetItemType(index);
        }

        #endregion
    }
}
