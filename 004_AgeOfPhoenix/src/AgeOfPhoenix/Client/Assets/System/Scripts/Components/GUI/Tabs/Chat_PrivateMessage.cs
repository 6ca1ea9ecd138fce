/*
 * Shows one entry of a private conversation as a bindable chat item. Chat_PrivateTab calls Init
 * with the entry, the display name, the user info and an optional preloaded avatar. Init copies
 * these into fields and rebinds, and from then on the bindable properties read those fields rather
 * than the base class message. Turning translation on or off reaches the Translate override
 * through the base Translated setter. The override swaps the shown text while the mail entry keeps
 * the original.
 */
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.System.Scripts;
using Binding;
using MelteLio.StrategyX.Client.Assets.System.Scripts.Chat;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.UI;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs
{
    public class Chat_PrivateMessage : Chat_Message
    {
        private PrivateMailEntry _privateMessage;
        private string _name;
        private UserInfoCropped _userInfo;
        private AsyncSprite _userAvatar;
        [SerializeField]
        protected Text _timeText;
        [SerializeField]
        protected Text _messageText;
        /// <summary>
        /// Hides the inherited text member; it holds the shown message body, which Init sets from
        /// the entry and Translate replaces with a translation.
        /// </summary>
        private new string text = string.Empty;

        [Bindable]
        public bool IsMine
        {
            get
            {
                // True when the logged-in player sent the entry, so bindings can style the
                // player's own messages differently.
                return Game.State.IsPlayer(this._privateMessage.SenderUserId);
            }
        }

        [Bindable]
        public UserInfoCropped UserInfo
        {
            get
            {
                return this._userInfo;
            }
        }

        [Bindable]
        public AsyncSprite Icon
        {
            get
            {
                // Uses the avatar passed to Init when there is one; otherwise it starts loading
                // one from the stored user info each time the property is read.
                return this._userAvatar ?? IconPreloader.LoadAvatar(this._userInfo, false);
            }
        }

        [Bindable]
        protected override string Name
        {
            get
            {
                return this._name;
            }
        }

        [Bindable]
        protected override string Message
        {
            get
            {
                return this.text;
            }
        }

        [Bindable]
        protected override string TimeText
        {
            get
            {
                return this._privateMessage.TimeUtcTicks.ToHourMinutString();
            }
        }

        public void Init(PrivateMailEntry msg, string name, UserInfoCropped userInfo, AsyncSprite userAvatar = null)
        {
            this._privateMessage = msg;
            this._name = name;
            this._userInfo = userInfo;
            this._userAvatar = userAvatar;
            this.text = this._privateMessage.Text;
            this.MakeBindReadyAndRebindAll();
        }

        public override void ShowPlayerMenu()
        {
            Game.UI.OpenPopup(PopupId.UserMenuPopup, this._privateMessage.SenderUserId);
        }

        public void OnTextExClick(object sender)
        {
            if (sender == null || !(sender is KingdomLocation))
                return;
            (sender as KingdomLocation).Open();
        }

        public void OpenPlayerInfo()
        {
            Game.UI.GetTab<PlayerInfoTab>(WindowId.PlayerInfo, (int)WindowTab.Description).Open(this._privateMessage.SenderUserId);
        }

        protected override void Translate(bool translated)
        {
            if (translated)
            {
                // The entry is captured before the asynchronous request so the callback can tell
                // whether this item has since been re-initialised with another message; a late
                // result for an old message is dropped.
                PrivateMailEntry requested = this._privateMessage;
                I2.Loc.GoogleTranslation.Translate(requested.Text, "auto", ChatUtils.GetTranslationLanguage(), res =>
                {
                    if (!object.Equals(this._privateMessage, requested))
                        return;
                    this.text = res;
                    this.RaisePropertyChanged("Message");
                });
            }
            else
            {
                // Turning translation off restores the entry's original text at once, without a
                // request.
                this.text = this._privateMessage.Text;
                this.RaisePropertyChanged("Message");
            }
        }
    }
}
