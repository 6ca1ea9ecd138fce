/*
 * One chat tab in the chat widget, tied to a single chat kind. A click passes that kind to the
 * callback given in Init. The widget then sets IsActive on each tab, and a change animates the tab
 * wider when active and narrower when not. While inactive, the tab counts alliance chat changes as
 * unread messages. Becoming active resets that count to zero.
 */
using System;
using DG.Tweening;
using JetBrains.Annotations;
using UnityEngine;
using UnityEngine.UI;
using MelteLio.StrategyX.Client.Assets.System.Scripts.Extensions;
using AgeOfPhoenix.Client.Assets.System.Core;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;

namespace MelteLio.StrategyX.Client.Assets.System.Scripts.PC
{
    [Serializable]
    public class PCChatWidgetTab :MonoBehaviour
    {
        [SerializeField] private Image _tabIcon;
        [SerializeField] private Text _tabTitle;
        [SerializeField] private ClientChatManager.ActiveChat _chatKind;
        
        private LayoutElement _layoutElement;
                
        private float _minWidth = 120;
        private float _maxWidth = 500;
        private int _unreadMessagesCount;
        private Action<ClientChatManager.ActiveChat> _switchChatCallback;

        public ClientChatManager.ActiveChat ChatKind => _chatKind;

        private bool _isActive;
        
        /// <summary>
        /// Acts only on a real change. A new tab starts inactive, so setting it to false first does
        /// nothing, and Deactivate runs only after the tab has been active.
        /// </summary>
        public bool IsActive
        {
            get { return _isActive; }
            set
            {
                if (value != _isActive)
                {
                    _isActive = value;
                    if (_isActive)
                    {
                        Activate();
                    }
                    else
                    {
                        Deactivate();   
                    }
                }
            }
        }
        
        private void Start()
        {
            _layoutElement = GetComponent<LayoutElement>();
            _tabIcon.Set(_chatKind.LoadIcon());
        }

        /// <summary>
        /// Every tab subscribes to alliance chat changes here, whatever its own chat kind. The
        /// subscription lives as long as Game.Lifetime.
        /// </summary>
        public void Init(Action<ClientChatManager.ActiveChat> switchChatCallback)
        {
            _switchChatCallback = switchChatCallback;
            State.ChatManager.ListenAllianceChatChange(Game.Lifetime, entry =>
            {
                UpdateCounter();
            });
        }

        /// <summary>
        /// Active tabs ignore new messages. Inactive ones add one per change, for example 0, 1, 2
        /// across three changes.
        /// </summary>
        private void UpdateCounter()
        {
            if (IsActive)
            {
                return;
            }
            SetCounterLabel( ++_unreadMessagesCount);
        }

        public void RefreshTab()
        {
            _tabIcon.Set(_chatKind.LoadIcon());
        }
        
        private void SetCounterLabel(int count)
        {
            _unreadMessagesCount = count;
        }

        public void OnClick()
        {
            _switchChatCallback?.Invoke(_chatKind);
        }
        
        /// <summary>
        /// Clears the unread count, then widens the layout width to 500 over 0.2 seconds.
        /// Deactivate narrows it to 120.
        /// </summary>
        private void Activate()
        {
            SetCounterLabel(0);
            DOTween.To(() => _layoutElement.preferredWidth, w => _layoutElement.preferredWidth = w, _maxWidth, 0.2f);
        }
        
        private void Deactivate()
        {
            DOTween.To(() => _layoutElement.preferredWidth, w => _layoutElement.preferredWidth = w, _minWidth, 0.2f);
        }
    }
}
