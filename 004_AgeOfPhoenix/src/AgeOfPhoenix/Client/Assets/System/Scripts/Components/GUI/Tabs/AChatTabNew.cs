/*
 * Base class for chat tabs that keep a local cache of chat entries and feed it to an
 * InfiniteScroll. Subclasses supply the message source, the change subscription, posting and
 * history paging. On activation the tab merges every message newer than _lastTimeUtcTicks into
 * _itemsCache through ChatUtils, subscribes to changes for the tab's Lifetime, and refreshes the
 * list. Later live messages arrive through OnChatChanged and older pages through
 * OnChatReceiveHistory. The scroll reads the cache in reverse, and sending normalizes and censors
 * the text, then blocks further sends until the post task completes.
 */
using Map.Utils;

using MelteLio.StrategyX.Client.Assets.System.Scripts.Components.GUI.PopupComponents;
using MelteLio.StrategyX.Client.Assets.System.Scripts.Chat;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;
using AgeOfPhoenix.Client.Assets.System.Core;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using UnityTools.Threading;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs
{
    public abstract class AChatTabNew : ATab
    {
        [SerializeField]
        private LayoutElement KeyboardFrame;

        [SerializeField]
        protected InputField _inputField;
        [SerializeField]
        private InfiniteScroll _infiniteScroll;
        [SerializeField]
        private Transform _itemsContainer;

        [SerializeField, Header("Prefabs")] 
        private Chat_Message _prefabMyMessage;
        [SerializeField]
        private Chat_Message _prefabOtherMessage;
        [SerializeField]
        private ChatLineBreak _prefabLine;
        [SerializeField]
        private ChatPageLoader _prefabLoader;
        [SerializeField]
        private ChatLineBan _prefabBan;

        
        /// <summary>
        /// Newest TimeUtcTicks merged so far. UpdateMessageItems skips messages at or below it, so
        /// activating the tab again does not add the same message twice. UpdateItem only ever
        /// raises it.
        /// </summary>
        protected long _lastTimeUtcTicks;
        /// <summary>
        /// Local send gate. It is cleared while a post is in flight, then set again by the post's
        /// completion callback and on each activation.
        /// </summary>
        protected bool _sendEnable = true;
        private string _messageText = string.Empty;
        /// <summary>
        /// Cache shown by the scroll in reverse order. Cache index 0, which holds the Loader entry
        /// seeded when the cache starts empty, appears at the last scroll index.
        /// </summary>
        protected List<ChatMessageContainer> _itemsCache = new List<ChatMessageContainer>();
        
        protected override void ActivateCore(object data)
        {
            // Subclasses may empty the cache here, before the newer-than-_lastTimeUtcTicks pass
            // refills it.
            ClearCacheIfNeeded();
            UpdateMessageItems();
            SubscribeToChatChanged(Lifetime);

            if (UseBanAndWarning)
            {
                // Any change to ban or warning status rebinds everything, so SendEnable, IsBanned,
                // UnbanTime and IsWarned are read again.
                Game.State.ModerationManager.ListenOnChatStatusChanged(Lifetime, RebindAll);
            }

            _infiniteScroll.RefreshContent();
            // Sending is re-opened on every activation, even if an earlier post's callback has not
            // run.
            _sendEnable = true;
            // The handler is assigned through the type, so copy-name actions go to the most
            // recently activated chat tab.
            UserMenuContent.OnCopyName = OnCopyPlayerName;

            MakeBindReadyAndRebindAll();

            // If the player declines the rules popup, OnRulesPopupResult closes all UI.
            if (Game.State.ChatManager.CanShowRulesPopup)
            {
                UI.OpenPopup(PopupId.ChatRulesPopup,
                    new ChatRulesContent.Data
                    {
                        _popupResult = OnRulesPopupResult,
                    });
            }
        }

        [Binding.Bindable]
        protected string MessageText
        {
            get
            {
                return _messageText;
            }
            set
            {
                _messageText = value;
                RaisePropertyChanged("MessageText");
            }
        }

        [Binding.Bindable]
        protected bool SendEnable
        {
            // With moderation on, sending needs both an open local gate and a player who is not
            // banned. Otherwise the gate alone decides.
            get { return UseBanAndWarning ? _sendEnable && !Game.State.ModerationManager.IsBanned : _sendEnable; }
        }

        [Binding.Bindable]
        private bool IsBanned
        {
            get { return UseBanAndWarning && Game.State.ModerationManager.IsBanned; }
        }

        [Binding.Bindable]
        private string UnbanTime
        {
            // Puts the moderation manager's UnbanTime into the localized ban banner text.
            get { return string.Format(I2.Loc.ScriptLocalization.ChatModerationBan_Banner, Game.State.ModerationManager.UnbanTime); }
        }

        [Binding.Bindable]
        private bool IsWarned
        {
            get { return UseBanAndWarning && Game.State.ModerationManager.IsWarned; }
        }

        /// <summary>
        /// Subclasses return false to hide ban and warning state and to skip listening for
        /// moderation changes.
        /// </summary>
        protected virtual bool UseBanAndWarning
        {
            get { return true; }
        }

        protected abstract void SubscribeToChatChanged(Lifetime lifetime);
        protected abstract IEnumerable<ClientChatMessageEntry> GetChatMessages();
        /// <summary>
        /// When the returned task completes, the input is cleared and sending is enabled again. The
        /// BoolAck result is not inspected.
        /// </summary>
        protected abstract IUnityTask<BoolAck> PostChatMessage(string message);
        /// <summary>
        /// Given to each ChatPageLoader row in GetListItem as its load callback.
        /// </summary>
        protected abstract void LoadMoreHistory(long lastMessageTime);

        protected virtual void ClearCacheIfNeeded()
        {
        }

        private void OnRulesPopupResult(bool isAccepted)
        {
            if (!isAccepted)
            {
                UI.Manager.CloseAll();
            }
        }

        /// <summary>
        /// Path for live messages: merge one entry, then refresh the list.
        /// </summary>
        protected virtual void OnChatChanged(ClientChatMessageEntry message)
        {
            UpdateItem(message);
            _infiniteScroll.RefreshContent();
        }

        protected virtual void UpdateItem(ClientChatMessageEntry message)
        {
            // Keeps the newest timestamp, so the next UpdateMessageItems pass takes only newer
            // messages.
            if (_lastTimeUtcTicks < message.TimeUtcTicks)
            {
                _lastTimeUtcTicks = message.TimeUtcTicks;
            }

            // The list is passed by ref, so ChatUtils may replace the list instance.
            ChatUtils.AddNewMessage(ref _itemsCache, message);
        }

        protected virtual void OnChatReceiveHistory(List<ClientChatMessageEntry> messages)
        {
            // The Loader entry is dropped before merging. An empty page therefore leaves the cache
            // with no Loader row, and no further history can be requested from the list.
            _itemsCache.RemoveAll(message => message.EntryType == ChatEntryType.Loader);
            // Reverses the caller's list in place before it is merged.
            messages.Reverse();

            if (messages.Count != 0)
            {
                ChatUtils.AddHistoryMessages(ref _itemsCache, messages);
            }

            _infiniteScroll.RefreshContent();
        }

        protected void UpdateMessageItems()
        {
            // Example: with _lastTimeUtcTicks at 500, messages stamped 400, 500 and 600 yield only
            // the one at 600.
            var messages = GetChatMessages().Where(m => m.TimeUtcTicks > _lastTimeUtcTicks).ToList();

            // On the first load, a Loader built from the first new message is placed at cache
            // index 0.
            if (_itemsCache.Count == 0 && messages.Count > 0)
            {
                _itemsCache.Add(ChatMessageContainer.CreateLoader(messages[0]));
            }

            foreach (var item in messages)
            {
                UpdateItem(item);
            }
        }

        public GameObject GetListItem(int index, int itemType, GameObject obj)
        {
            // Maps the scroll index to the cache from the end. Example: with 5 entries, scroll
            // index 0 reads cache index 4.
            index = _itemsCache.Count - index - 1;

            // A non-null obj is a recycled row of the same type; otherwise a new prefab instance
            // is created. An unknown type returns obj unchanged.
            switch ((ChatEntryType)itemType)
            {
                case ChatEntryType.Loader:
                    obj = obj ?? Instantiate(_prefabLoader.gameObject);
                    var loader = obj.GetComponent<ChatPageLoader>();
                    loader.gameObject.SetActive(true);
                    loader.Init(_itemsContainer, LoadMoreHistory, _itemsCache[index]);
                    break;
                case ChatEntryType.LineBreak:
                    obj = obj ?? Instantiate(_prefabLine.gameObject);
                    var line = obj.GetComponent<ChatLineBreak>();
                    line.gameObject.SetActive(true);
                    line.Init(_itemsCache[index].LineData);
                    break;
                case ChatEntryType.MessageMy:
                    obj = obj ?? Instantiate(_prefabMyMessage.gameObject);
                    var myMessage = obj.GetComponent<Chat_Message>();
                    InitChatItem(myMessage, _itemsCache[index]);
                    break;
                case ChatEntryType.MessageOther:
                    obj = obj ?? Instantiate(_prefabOtherMessage.gameObject);
                    var otherMessage = obj.GetComponent<Chat_Message>();
                    var wrongMessage = _itemsCache[index];
                    InitChatItem(otherMessage, wrongMessage);
                    break;
                case ChatEntryType.MessageBan:
                    obj = obj ?? Instantiate(_prefabBan.gameObject);
                    var banMessage = obj.GetComponent<ChatLineBan>();
                    var entry = _itemsCache[index];
                    banMessage.Init(entry.ChatMessage.UserName);
                    break;
            }

            return obj;
        }

        protected virtual void InitChatItem(Chat_Message item, ChatMessageContainer message)
        {
            item.gameObject.SetActive(true);
            item.Init(message);

            // A positive cached ItemHeight fixes the row's height. Zero or less leaves the
            // prefab's own size.
            if (message.ItemHeight > 0)
            {
                item.GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, message.ItemHeight);
            }
        }

        public int GetItemCount()
        {
            return _itemsCache.Count;
        }

        public int GetItemType(int index)
        {
            // Uses the same reversed mapping as GetListItem, so each row's type and content stay
            // aligned.
            index = _itemsCache.Count - index - 1;
            var item = _itemsCache[index];
            return (int)item.EntryType;
        }

        public void SendChatMessage()
        {
            // Blank input is cleared and nothing is posted.
            if (ChatUtils.MessageIsEmpty(MessageText))
            {
                MessageText = string.Empty;
                RaisePropertyChanged("MessageText");
                return;
            }
            
            // The gate is closed and the binding notified before the async post, so the send
            // control cannot fire a second post meanwhile.
            _sendEnable = false;
            RaisePropertyChanged("SendEnable");

            // The text is normalized first, then censored, and the censored text is what gets
            // posted.
            var message = ChatUtils.NormalizeMessage(MessageText);
            message = ChatUtils.WordsCensor(message);

            // Runs only once the post completes. RebindAll refreshes MessageText and SendEnable
            // together.
            PostChatMessage(message).Then(req =>
            {
                MessageText = string.Empty;
                _sendEnable = true;
                RebindAll();
            });
        }

        protected virtual void OnCopyPlayerName(string playerName)
        {
            // Appends the name with a space on each side. Example: text "hi" becomes "hi " +
            // playerName + " ".
            _inputField.text += $" {playerName} ";
        }

        public void AddMarker()
        {
            // Opens the markers tab in selection mode. The chosen point comes back through
            // OnSelectLOcation.
            UI.GetTab<Kingdom_MarkersTab>(WindowId.Markers).OpenForSelect(OnSelectLOcation);
        }

        public void OnSelectLOcation(MapPoint location)
        {
            // Appends the coordinates as x:y with no leading separator. Example: point (12, 34)
            // appends "12:34".
            _inputField.text += string.Format("{0}:{1}", location.x, location.y);
        }
    }

}
