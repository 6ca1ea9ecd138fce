/*
 * Moderator view of one reported user's collected blames, paging through the reported messages one
 * at a time. Show requires a ChatBlame, starts at the first blame and fills the user widget. The
 * bound counter, date and text all come from _currentMessageIndex. Warn, pass-to-support and
 * reject call the server, then close on success or show the error. Ban opens the ban popup with an
 * entry carrying only the user id, and every hide tells the server the resolve window closed.
 */
#region

using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
using Binding;
using I2.Loc;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.UI;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Core.Extensions;

#endregion

namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Components.GUI.PopupComponents
{
    /// <summary>
    /// ChatUserReportDetailContent
    /// </summary>
    internal class ChatUserReportDetailContent : PopupContent
    {
        private string _comment = string.Empty;
        private int _currentMessageIndex;
        private ChatBlame _report;

        [SerializeField] private UserInfoWidget _userInfoWidget;

        /// <summary>
        /// One-based counter: index 2 of 5 blames shows "3/5".
        /// </summary>
        [Bindable]
        private string CurrentMessgeText => $"{_currentMessageIndex + 1}/{MessagesCount}";

        [Bindable]
        private string CurrentMessgeDate => CurrentBlame.MessageTime.ToDateTimeString();

        [Bindable]
        private string CurrentBlameText => CurrentBlame.MessageText;

        private int MessagesCount => _report.Blames.Count;

        private Blame CurrentBlame => _report.Blames[_currentMessageIndex];

        protected override void Show(object data)
        {
            if (data == null || !(data is ChatBlame))
            {
                return;
            }

            _currentMessageIndex = 0;
            _report = (ChatBlame) data;

            _userInfoWidget.Init(_report.UserInfo);

            base.Show(data);
        }

        public void ShowNextMessage()
        {
            // Wraps forward: with 5 blames, moving past index 4 returns to 0.
            _currentMessageIndex++;

            if (_currentMessageIndex >= MessagesCount)
            {
                _currentMessageIndex -= MessagesCount;
            }

            RebindAll();
        }

        public void ShowPrevMessage()
        {
            // Wraps backward: going back from index 0 with 5 blames lands on index 4.
            _currentMessageIndex--;

            if (_currentMessageIndex < 0)
            {
                _currentMessageIndex += MessagesCount;
            }

            RebindAll();
        }

        public void WarnUser()
        {
            // The warning uses the first blame's message time, whichever message is currently
            // displayed.
            var req = new BanInfo {TimeSpan = _report.Blames[0].MessageTime, UserId = _report.UserInfo.UserId};

            Rpc.InstantChatWarn(req).Then(res =>
            {
                if (res.Result)
                    CloseSelf();
                else
                    UI.Manager.ShowError(res.ErrorMessageId);
            });
        }

        public void BanUser()
        {
            // Only UserId is set, which is the one field ChatBanPopup's ban reads from the entry.
            UI.OpenPopup(PopupId.ChatBanPopup, new ChatMessageEntry {UserId = _report.UserInfo.UserId});
        }

        public void SendReport()
        {
            Rpc.PassModerationToSupport(_report.UserInfo.UserId).Then(res =>
            {
                if (res.Result)
                    CloseSelf();
                else
                    UI.Manager.ShowError(res.ErrorMessageId);
            });
        }

        public void RejectBlame()
        {
            Rpc.DisaproveChatBan(_report.UserInfo.UserId).Then(res =>
            {
                if (res.Result)
                    CloseSelf();
                else
                    UI.Manager.ShowError(res.ErrorMessageId);
            });
        }

        protected override void Hide(UIController nextController = null)
        {
            // Sent before the base hide on every hide, whether it follows an action or not.
            Rpc.ClosedBlameResolveWindow(Void.Instance);

            base.Hide(nextController);
        }
    }
}
