/*
 * Action menu for one chat message. It offers the sender's user menu and a complaint, plus
 * moderator actions to warn, ban or pass the message to support. Show requires a ChatMessageEntry,
 * stores it, requests the sender's profile for the user-info widget and shows the popup. Warn and
 * report call the server, then close on success or show the returned error. The other actions open
 * further popups with the sender id or the message.
 */
#region

using System;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
using Binding;
using I2.Loc;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.UI;
using AgeOfPhoenix.Client.Assets.System.Core;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.System.Core.Extensions;
using MelteLio.StrategyX.Client.Assets.System.Scripts.Extensions;

#endregion

namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Components.GUI.PopupComponents
{
    /// <summary>
    /// ChatActionsContent
    /// </summary>
    public class ChatActionsContent : PopupContent
    {
        [SerializeField] private UserInfoWidget userInfo;

        private ChatMessageEntry _message;

        [Bindable]
        private bool IsModerator => State.ModerationManager.IsModerator;

        protected override void Show(object data)
        {
            // Null or any other type leaves the popup hidden and keeps the previous message.
            if (data == null || !(data is ChatMessageEntry))
            {
                return;
            }

            _message = (ChatMessageEntry) data;

            // The widget fills in when the reply arrives, which can be after the popup is already
            // visible.
            Rpc.GetUserInfo(_message.UserId).Then(req => { userInfo.Init(req); });

            base.Show(data);
        }

        public void ShowUserMenu()
        {
            UI.OpenPopup(PopupId.UserMenuPopup, _message.UserId);
        }

        public void OnСomplainClick()
        {
            UI.OpenPopup(PopupId.ChatUserReportPopup, _message);
        }

        public void OnWarningClick()
        {
            // The message's UTC ticks go into the TimeSpan field of the warning request.
            var req = new BanInfo {TimeSpan = _message.TimeUtcTicks, UserId = _message.UserId};

            Rpc.InstantChatWarn(req).Then(ack =>
            {
                if (ack.Result)
                    CloseSelf();
                else
                    UI.Manager.ShowError(ack.ErrorMessageId);
            });
        }

        public void OnBanClick()
        {
            UI.OpenPopup(PopupId.ChatBanPopup, _message);
        }

        public void OnReportClick()
        {
            // The report combines the whole message with the moderator's culture and the currently
            // active chat.
            var req = new ChatMessageInfo
            {
                Message = _message,
                Info = new ModeratorChat
                {
                    Culture = State.ModerationManager.MyCulture, Chat = State.ChatManager.ActiveChatKind
                }
            };

            Rpc.BlameMessageForSupport(req).Then(res =>
            {
                if (res.Result)
                    CloseSelf();
                else
                    UI.Manager.ShowError(res.ErrorMessageId);
            });
        }
    }
}
