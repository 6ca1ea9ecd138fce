/*
 * Binds one private conversation to a row in the mail list. The preview text, the times and the
 * read state come from the PrivateMailList passed to Setup. Alliance, online and profile data come
 * from a user lookup that Setup starts and that completes later. Until that lookup finishes, those
 * properties report false or null, and its callback raises change notifications for them.
 */
using System;
using System.Linq;
using Map.Utils;
using MelteLio.StrategyX.Common.Api;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;
using Binding;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
	public class Mail_PrivateChatItem : AMailItem
	{
		[SerializeField]
		private Image _animationImage;

		[SerializeField]
		private int _messageLength;

		private PrivateMailList _chat;

		private UserInfoCropped _secondUser;

		private bool _isActive;

		[Bindable]
		public override string Time_dd_mm_yyyy => HasAnyMessage ? LastMessage.TimeUtcTicks.ToDayMonthYearString() : string.Empty;

		[Bindable]
		public override string Time_hh_mm => HasAnyMessage ? LastMessage.TimeUtcTicks.ToHourMinutString() : string.Empty;

		/// <summary>
		/// Newlines become spaces so that a message spanning several lines still previews on a
		/// single line.
		/// </summary>
		[Bindable]
		public string LastMessageText => HasAnyMessage ? LastMessage.Text.Replace("\n", " ") : string.Empty;

		/// <summary>
		/// Reads the last message only when HasAnyMessage is true; an empty chat yields false.
		/// </summary>
		[Bindable]
		public bool LastMessageFromMe => HasAnyMessage && LastMessage.SenderUserId.IsPlayer();

		[Bindable]
		public bool HasAnyMessage => _chat != null && _chat.Messages.Any();

		[Bindable]
		public AsyncSprite Icon => (_chat == null) ? null : IconPreloader.LoadAvatar(_chat.UserAvatarInfo, true);

		[Bindable]
		public string Name => _chat.SecondUserName;

		[Bindable]
		public override bool IsRead => _chat != null && _chat.UnreadMessages == 0;

		[Bindable]
		public bool IsMyAlliance => _secondUser != null && _secondUser.AllianceInfo.IsMyAlliance();

		[Bindable]
		public bool IsOnline => _secondUser != null && _secondUser.IsOnline;

		[Bindable]
		public override bool IsActive
		{
			get
			{
				return _isActive;
			}
			set
			{
				_isActive = value;
				// Activation restarts the highlight: running tweens are killed, the image is set
				// to transparent white and then fades to alpha 0.3 over 0.5. Deactivation leaves
				// the image as it is.
				if (_isActive)
				{
					_animationImage.DOKill();
					_animationImage.color = new Color(1f, 1f, 1f, 0f);
					_animationImage.DOFade(0.3f, 0.5f);
				}
			}
		}

		[Bindable]
		public UserInfoCropped UserInfo => _secondUser;

		public UserId UserId => (_chat == null) ? null : _chat.SecondUserId;

		/// <summary>
		/// Enumerable.Last throws on an empty list, which is why every bound reader first checks
		/// HasAnyMessage.
		/// </summary>
		private PrivateMailEntry LastMessage => _chat.Messages.Last();

		public override void OpenDetailInfo()
		{
			if (_chat != null)
			{
				Game.UI.GetTab<MailContactsTab>(WindowId.Mail, 2).ShowChatWith(_chat.SecondUserId);
			}
			base.OpenDetailInfo();
		}

		public override void Setup(object data)
		{
			// The cast throws if data is not a PrivateMailList, so Setup accepts only chat data.
			_chat = (PrivateMailList)data;
			_chat.SecondUserId.GetUserInfo().Then(delegate(UserInfoCropped user)
			{
				_secondUser = user;
				RaisePropertyChanged("IsMyAlliance");
				RaisePropertyChanged("IsOnline");
				RaisePropertyChanged("UserInfo");
			});
			base.Setup(data);
		}

		public void ShowUserInfo()
		{
			Game.UI.GetTab<PlayerInfoTab>(WindowId.PlayerInfo, 0).Open(_chat.SecondUserId);
		}
	}
}
