/*
 * Shows the active chat channel as a list of message items and sends what the player types. A
 * change of the active chat, or the chat manager finishing its setup, rebuilds the list and
 * refreshes the tabs. Picking a tab switches the manager's active chat and rebuilds the list. The
 * widget animates between a collapsed state and a full-height state. Hide also disables scrolling
 * and shows a lock image, and the widget starts collapsed. Sending is blocked while a post is in
 * flight; it is re-enabled, the text cleared and the field refocused once the post completes.
 */
using System.Collections.Generic;
using DG.Tweening;
using JetBrains.Annotations;
using MelteLio.StrategyX.Client.Assets.System.Scripts.Chat;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.UI;
using AgeOfPhoenix.Client.Assets.System.Core;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;

namespace MelteLio.StrategyX.Client.Assets.System.Scripts.PC
{
    public class PCChatWidget : Binding.APropertyBindableBehaviour
    {
        [SerializeField] private Transform _itemsContainer;
        [SerializeField] private RectTransform _buttonsArrow;
        [SerializeField] private Chat_Message _itemPrefabMy;
        [SerializeField] private Chat_Message _itemPrefabOther;
        [SerializeField] private GameObject _lockImage;
        [SerializeField] private InputFieldEx _inputField;
        
        private RectTransform _windowRect;
        
        #region ChatWidgetWithTabs

        [SerializeField] [Space(5)] private List<PCChatWidgetTab> _tabs = new List<PCChatWidgetTab>();

        #endregion
        
        #region ScrollResizeActions
        
        [SerializeField] private RectTransform _scrollRect;
        [SerializeField] private RectTransform _bottomRect;
        /// <summary>
        /// Window heights in the collapsed and full states. Every collapse and restore animation
        /// uses _tweenTime seconds.
        /// </summary>
        private float _minWindowSize = 130;
        private float _maxWindowSize = 630;
        private float _tweenTime = 0.3f;

        private ScrollRect _scroll;

        #endregion
        
        private bool _enterPressed;
        

        [Binding.Bindable]
        protected string MessageText
        {
            get { return _messageText; }
            set
            {
                _messageText = value;
                RaisePropertyChanged(nameof(MessageText));
            }
        }

        [Binding.Bindable]
        protected bool SendEnable { get; set; }

        /// <summary>
        /// True when the player has no alliance but is viewing the alliance chat.
        /// </summary>
        [Binding.Bindable]
        private bool NoAlliance => State.AlliancesManager.UserAllianceId == null &&
                                   State.ChatManager.CurrentActiveChat == ClientChatManager.ActiveChat.AllianceChat;

        /// <summary>
        /// The messages are filled before subscribing, so the list is populated even if no change
        /// event fires.
        /// </summary>
        private void Start()
        {
            SendEnable = true;
            _scroll = _scrollRect.GetComponent<ScrollRect>();
            _windowRect = GetComponent<RectTransform>();
            FillMessages();
            State.ChatManager.ListenActiveChat(Game.Lifetime, OnChatChanged);
            State.ChatManager.SubscribeOnManagerInitedAction(Game.Lifetime, OnChatChanged);
            // Player names copied from the user menu are appended to this widget's input field.
            UserMenuContent.OnCopyName = OnCopyPlayerName;

            #region ChatWidgetWithTabs
            
            _tabs.ForEach(tab =>
            {
                tab.Init(OnSwitchTab);
                tab.IsActive = tab.ChatKind == State.ChatManager.CurrentActiveChat;
            });
            
            #endregion

            MakeBindReadyAndRebindAll();

            #region ScrollResizeActions

            // Collapsing at the end means the widget animates from its scene layout down to 130
            // units high on first show.
            Hide();
            
            #endregion
        }
        
        #region ChatWidgetWithTabs
        
        /// <summary>
        /// Sets the manager's active chat, marks only the matching tab active, and rebuilds the
        /// list for the new channel.
        /// </summary>
        private void OnSwitchTab(ClientChatManager.ActiveChat kind)
        {
            State.ChatManager.CurrentActiveChat = kind;
            _tabs.ForEach(tab => tab.IsActive = tab.ChatKind == State.ChatManager.CurrentActiveChat);
            FillMessages();
        }

        #endregion

        private void OnChatChanged()
        {
            RebindAll();
            
            #region ChatWidgetWithTabs
            
            _tabs.ForEach(tab => tab.RefreshTab());
            
            #endregion
            
            FillMessages();
        }

        /// <summary>
        /// Rebuilds the whole list, one instantiated item per message in the active chat. The
        /// player's own messages use _itemPrefabMy and all others use _itemPrefabOther.
        /// </summary>
        private void FillMessages()
        {
            ClearContent();
            foreach (var item in State.ChatManager.ActiveChatMessages)
            {
                var chatItem =
                    Instantiate(GetItemPrefab(item), _itemsContainer, false);

                chatItem.gameObject.SetActive(true);

                chatItem.Init(item);
                chatItem.MakeBindReadyAndRebindAll();
            }
        }

        private Chat_Message GetItemPrefab(ClientChatMessageEntry item)
        {
            return State.IsPlayer(item.UserId) ? _itemPrefabMy : _itemPrefabOther;
        }

        private void ClearContent()
        {
            foreach (Transform item in _itemsContainer)
            {
                // Destroy takes effect at the end of the frame. Deactivating first hides the old
                // items at once, so layout and rendering drop them alongside the new ones.
                item.gameObject.SetActive(false);
                Destroy(item.gameObject);
            }
        }

        public void SwitchChat()
        {
            State.ChatManager.SwitchActiveChat();
        }
        
        #region ScrollResizeActions

        /// <summary>
        /// _IsRestored flips as soon as an animation starts, so a second call mid-animation starts
        /// the opposite animation at once.
        /// </summary>
        public void HideOrRestore()
        {
            if (_IsRestored)
            {
                Hide();
            }
            else
            {
                Restore();
            }
        }

        private bool _IsRestored = true;

        [Binding.Bindable]
        private bool IsRestored => _IsRestored;

        /// <summary>
        /// Collapses the window to 130 high, moves the bottom bar down 120 and turns the arrow to
        /// 90 degrees. It zeroes the scroll area's bottom offset and scrolls to the bottom. Only
        /// after the scroll tween ends does scrolling turn off and the lock image appear.
        /// </summary>
        private void Hide()
        {
            _IsRestored = false;
            
            _windowRect.DOSizeDelta(new Vector2(_windowRect.sizeDelta.x, _minWindowSize), _tweenTime);
            _bottomRect.DOAnchorPosY(-120, _tweenTime);
            _buttonsArrow.DORotate(new Vector3(0, 0, 90), _tweenTime);

            DOTween.To(() => _scrollRect.offsetMin.y, y => SetScrollRectSize(y), 0, _tweenTime);

            DOTween.To(() => _scroll.normalizedPosition.y, y => SetScrollPosition(y), 0, _tweenTime)
                .OnComplete(() =>
                {
                    _scroll.enabled = false;
                    _lockImage.SetActive(true);
                });
        }
        
        /// <summary>
        /// Reverses Hide: full 630 height, bottom bar back to 0, arrow at -90, and a scroll bottom
        /// offset of 120 matching the bar's travel. Scrolling returns and the lock image hides when
        /// the offset tween ends.
        /// </summary>
        private void Restore()
        {
            _IsRestored = true;
            
            _windowRect.DOSizeDelta(new Vector2(_windowRect.sizeDelta.x, _maxWindowSize), _tweenTime);
            _bottomRect.DOAnchorPosY(0, _tweenTime);
            _buttonsArrow.DORotate(new Vector3(0, 0, -90), _tweenTime);
            
            DOTween.To(() => _scrollRect.offsetMin.y, y => SetScrollRectSize(y), 120, _tweenTime)
                .OnComplete(() =>
                {
                    _scroll.enabled = true;
                    _lockImage.SetActive(false);
                });
        }

        /// <summary>
        /// offsetMin returns a copy of a Vector2, so the copy is changed and assigned back.
        /// SetScrollPosition does the same for normalizedPosition.
        /// </summary>
        private void SetScrollRectSize(float y)
        {
            var tempVector2 = _scrollRect.offsetMin;
            tempVector2.y = y;
            _scrollRect.offsetMin = tempVector2;
        }
        
        private void SetScrollPosition(float y)
        {
            var tempVector2 = _scroll.normalizedPosition;
            tempVector2.y = y;
            _scroll.normalizedPosition = tempVector2;
        }

        #endregion
        
        public void OnAddClick()
        {
            var content = Game.UI.GetTab<AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs.Kingdom_MarkersTab>(WindowId.Markers);
            content.OpenForSelect(OnSelectLOcation);
        }
        
        /// <summary>
        /// Appends the point as "x:y". For example, a point at 12, 34 adds "12:34" right after the
        /// existing text with no separator.
        /// </summary>
        public void OnSelectLOcation(Map.Utils.MapPoint location)
        {
            _inputField.text += $"{location.x}:{location.y}";
        }
        
        protected virtual void OnCopyPlayerName(string playerName)
        {
            _inputField.text += $" {playerName} ";
        }

        /// <summary>
        /// Enter or keypad Enter sends once per press, and only while the input field is selected
        /// and the text is not empty.
        /// </summary>
        private void Update()
        {
            if (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.KeypadEnter))
            {
                if (SendEnable && !_enterPressed)
                {
                    if (!ChatUtils.MessageIsEmpty(MessageText) && _inputField.IsSelected)
                    {
                        OnSendClick();
                    }

                    // The latch is set even when nothing was sent. It clears only on key release,
                    // so pressing the second Enter key while one is held does nothing.
                    _enterPressed = true;
                }
            }

            if (Input.GetKeyUp(KeyCode.Return) || Input.GetKeyUp(KeyCode.KeypadEnter))
            {
                _enterPressed = false;
            }
        }
         
        private string _messageText = string.Empty;
        
        /// <summary>
        /// Text that ChatUtils treats as empty is cleared and not sent.
        /// </summary>
        public void OnSendClick()
        {
            if (ChatUtils.MessageIsEmpty(MessageText))
            {
                MessageText = string.Empty;
                RaisePropertyChanged(nameof(MessageText));
                return;
            }
            
            // Turning sending off here blocks both the Enter path and further clicks until the
            // post completes.
            SendEnable = false;
            RaisePropertyChanged(nameof(SendEnable));

            var message = ChatUtils.NormalizeMessage(MessageText);
            message = ChatUtils.WordsCensor(message);
            // The posted text is first normalized and then filtered by WordsCensor. The input is
            // cleared only on completion, so the typed text stays visible while sending.
            State.ChatManager.PostMessageToActiveChat(message).Then(req =>
            {
                MessageText = string.Empty;

                SendEnable = true;
                
                _inputField.ActivateInputField();
                RebindAll();

            });
        }
    }
}
