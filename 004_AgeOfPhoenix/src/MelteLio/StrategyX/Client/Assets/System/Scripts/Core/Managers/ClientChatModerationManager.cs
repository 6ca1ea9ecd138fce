/*
 * Tracks the local user's chat role and the list of banned users, and sends moderation requests.
 * Role state is set directly or from status notifications, which also fire a signal. Ban
 * notifications add the user to the list once and fire a second signal with that user. Bans,
 * reports to moderators or support, and the user-for-ban request go through Game.Rpc, and a failed
 * acknowledgement for a ban or report shows its error through the UI manager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.System.Core.Extensions;
using I2.Loc;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;
using UnityTools.Threading;
using Utils;
using Void = MelteLio.StrategyX.Common.Api.Void;

namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Core.Managers
{
    public class ClientChatModerationManager : AClientManager
    {
        /// <summary>
        /// Latest chat status; the role properties read it without a null check, so
        /// SetChatStatusState or OnChatStatusChanged must run first.
        /// </summary>
        private ChatStatus _state;
        private Signal _chatStatusChanged;
        private Signal<UserWithName> _chatUserBanned;
        private List<UserWithName> _bannedUserList;

        public ClientChatModerationManager(Lifetime lifetime)
        {
            dao = lifetime;
            _bannedUserList = new List<UserWithName>();
            _chatStatusChanged = new Signal(lifetime);
            _chatUserBanned = new Signal<UserWithName>(lifetime);
        }

        public bool IsModerator
        {
            get { return _state.Role == ChatRoleKind.Moderator; }
        }

        public bool IsBanned
        {
            get { return _state.Role == ChatRoleKind.Banned; }
        }

        public bool IsWarned
        {
            get { return _state.Role == ChatRoleKind.Warned; }
        }

        public ChatRoleKind CurrentChatRole
        {
            get { return _state.Role; }
        }

        public string UnbanTime
        {
            get { return _state.UnbanTime.ToDateTimeString(); }
        }

        public Culture MyCulture
        {
            // Built on each read from the current I2 localization language code and sent as the
            // culture in moderation requests.
            get { return new Culture() {TwoLetterCode = LocalizationManager.CurrentLanguageCode}; }
        }

        public List<UserWithName> BannedUserList
        {
            get { return _bannedUserList; }
        }

        public override IEnumerator Initialize()
        {
            Game.Rpc.GetBannedChatUsers(Void.Instance).Then(
                list =>
                {
                    // Empties the previously held list object, which callers keeping an earlier
                    // BannedUserList reference will see, then switches the field to the server's
                    // list.
                    _bannedUserList.Clear();
                    _bannedUserList = list.NamedUsers;
                });
            yield return null;
        }

        public void SetChatStatusState(ChatStatus state)
        {
            _state = state;
        }

        /// <summary>
        /// Unlike SetChatStatusState, this also fires the status-changed signal.
        /// </summary>
        public void OnChatStatusChanged(ChatStatus notif)
        {
            _state = notif;
            _chatStatusChanged.Fire();
        }

        public void ListenOnChatStatusChanged(Lifetime lifetime, Action action)
        {
            _chatStatusChanged.Subscribe(lifetime, action);
        }

        public void OnSomeUserBannedInChat(ChatStatusChangedInfo info)
        {
            // Notifications for any role other than Banned are ignored.
            if (info.Status.Role != ChatRoleKind.Banned)
            {
                return;
            }

            // Contains keeps the user from being added twice, but the signal fires on every ban
            // notification.
            if (!_bannedUserList.Contains(info.User))
            {
                _bannedUserList.Add(info.User);
            }

            _chatUserBanned.Fire(info.User);
        }

        public void ListenOnChatUserBanned(Lifetime lifetime, Action<UserWithName> action)
        {
            _chatUserBanned.Subscribe(lifetime, action);
        }

        public IUnityTask BanUser(UserId userId, int hours)
        {
            // The length is sent as ticks: 2 hours gives TimeSpan.FromHours(2).Ticks, which is
            // 72,000,000,000.
            return Game.Rpc.InstantChatBan(new BanInfo() {UserId = userId, TimeSpan = TimeSpan.FromHours(hours).Ticks})
                .Then(
                    ack =>
                    {
                        if (ack.Result)
                        {
                        }
                        else
                        {
                            // A rejected ban shows its error id; an accepted one leaves local
                            // state unchanged.
                            Game.UI.Manager.ShowError(ack.ErrorMessageId);
                        }
                    });
        }

        public IUnityTask GetUserForBan()
        {
            // The request targets the Kingdom chat in the current culture.
            return Game.Rpc.GetUserForBan(new ModeratorChat() {Chat = ChatKind.Kingdom, Culture = MyCulture})
                .Then(
                    res =>
                    {
                    }
                );
        }

        public void WarnUser()
        {
        }

        /// <summary>
        /// Sends the message with the comment, the local user's id, the chat kind and culture; only
        /// a failure shows an error.
        /// </summary>
        public void BlameMessageForModerator(ChatMessageEntry message, ChatKind chatKind, string comment)
        {
            var chatMessageInfo = new ChatMessageInfo()
            {
                Message = message,
                Comment = comment,
                FromUser = Game.State.StartUserInfo.UserId.Id,
                Info = new ModeratorChat()
                {
                    Culture = MyCulture,
                    Chat = chatKind
                }
            };

            Game.Rpc.BlameMessageForModerator(chatMessageInfo).Then(ack =>
            {
                if (!ack.Result)
                {
                    Game.UI.Manager.ShowError(ack.ErrorMessageId);
                }
            });
        }

        /// <summary>
        /// Like BlameMessageForModerator, but carries only the culture, with no comment or chat
        /// kind.
        /// </summary>
        public void BlameMessageForSupport(ChatMessageEntry message)
        {
            var chatMessageInfo = new ChatMessageInfo()
            {
                Message = message,
                FromUser = Game.State.StartUserInfo.UserId.Id,
                Info = new ModeratorChat()
                {
                    Culture = MyCulture
                }
            };

            Game.Rpc.BlameMessageForSupport(chatMessageInfo).Then(ack =>
            {
                if (!ack.Result)
                {
                    Game.UI.Manager.ShowError(ack.ErrorMessageId);
                }
            });
        }

        /// <summary>
        /// Removes that user's messages from both the chat manager and the mail contacts manager.
        /// </summary>
        public void RemoveUserMessages(ChatStatusChangedInfo notif)
        {
            Game.State.ChatManager.RemoveUserMessages(notif.User.UserId);
            Game.State.MailContactsManager.RemoveUserMessages(notif.User.UserId);
        }
    }
}
