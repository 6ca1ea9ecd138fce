/*
 * Lets a player report a chat message to moderators with an optional comment. Show resets the
 * comment, requires a ChatMessageEntry, shows the popup and binds the message text and a localized
 * description. The description shows the sender's name in the colour used for other users in chat.
 * SendReport passes the message, the active chat and the comment to the moderation manager and
 * closes popups.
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
    /// ChatUserReportContent
    /// </summary>
    public class ChatUserReportContent : PopupContent
    {
        private string _comment = string.Empty;
        private ChatMessageEntry _message;

        /// <summary>
        /// Bound to the comment input; SendReport reads the backing field directly.
        /// </summary>
        [Bindable]
        private string Comment
        {
            get { return _comment; }
            set { _comment = value; }
        }

        [Bindable]
        private string MessgeText => _message.Text;

        [Bindable]
        private string TextDescription =>
            string.Format(ScriptLocalization.ChatUsersReport_Desc,
                _message.UserName.GetColoredText(UI.ChatNameOthers));

        protected override void Show(object data)
        {
            // Cleared before the type check, so even a rejected show forgets the last comment.
            _comment = string.Empty;
            if (data == null || !(data is ChatMessageEntry))
            {
                return;
            }

            _message = (ChatMessageEntry) data;
            base.Show(data);
            MakeBindReadyAndRebindAll();
        }

        public void SendReport()
        {
            State.ModerationManager.BlameMessageForModerator(_message, State.ChatManager.ActiveChatKind, _comment);

            UI.Manager.CloseAllPopups(this);
        }
    }
}
