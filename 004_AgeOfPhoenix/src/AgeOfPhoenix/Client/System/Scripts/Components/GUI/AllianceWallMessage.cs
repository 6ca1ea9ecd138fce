/*
 * One bindable message on the alliance wall. Init stores the descriptor, copies its text and works
 * out whether the message is the player's own and whether it can be selected. Text can then be
 * switched between the original and a Google Translate result through Translated. Deleting asks
 * for a yes/no confirmation before the RPC is sent.
 */
using System;
using System.Collections.Generic;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;
using Binding;
using I2.Loc;
using MelteLio.StrategyX.Client.Assets.System.Scripts.Chat;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

namespace AgeOfPhoenix.Client.System.Scripts.Components.GUI
{
	public class AllianceWallMessage : APropertyBindableBehaviour
	{
		private AllianceWallMessageDescriptor _message;
		private string _text = string.Empty;
		private bool _isSelected;
		private Action _onSelect;
		private bool _translated;
		
		public AllianceWallMessage()
		{
		}
		
		[Bindable]
		public bool IsOwnMessage
		{
			get;
			set;
		}
		[Bindable]
		public bool IsSelectable
		{
			get;
			set;
		}
		[Bindable]
		public bool IsSelected
		{
			get { return _isSelected; }
			set
			{
				// Every assignment calls the selection callback, even when the value is unchanged.
				_isSelected = value;
				
				if (_onSelect != null)
				{
					_onSelect();
				}
			}
		}

		[Bindable]
		public AsyncSprite AuthorAvatar
		{
			// Requests the avatar from IconPreloader on every read.
			get { return IconPreloader.LoadAvatar(_message.Author); }
		}
		[Bindable]
		public string AuthorName
		{
			get { return _message.Author.UserName; }
		}
		[Bindable]
		public string MessageDate
		{
			get { return _message.Date.ToDateTimeString(); }
		}
		[Bindable]
		public string Text
		{
			get { return _text; }
		}
		
		[Bindable]
		protected virtual bool Translated
		{
			get { return _translated; }
			set
			{
				// The flag is stored before the translation starts, because the async callback
				// checks it to decide whether its result still applies.
				_translated = value;
				Translate(value);
			}
		}

		public AllianceWallMessageId MessageId
		{
			get
			{
				return _message.AllianceMessageId;
			}
		}
		
		public void Init(AllianceWallMessageDescriptor message, Action onSelect)
		{
			_message = message;
			_onSelect = onSelect;

			_text = _message.Text;

			var userInfo = State.StartUserInfo;

			IsOwnMessage = false;

			if (userInfo.UserId.Equals(_message.Author.UserId))
			{
				IsOwnMessage = true;
			}
			
			// A message is selectable when the player may delete wall messages and it sits on the
			// player's own alliance wall, or when the player wrote it.
			IsSelectable = State.AlliancesManager.AllianceActionIsAllowed(AllianceManagementActionType.DeleteWallMessage) && State.AlliancesManager.IsMyAlliance(message.AllianceMessageId.AllianceId);
			IsSelectable |= IsOwnMessage;
			
			MakeBindReadyAndRebindAll();
		}
		
		public void DeleteMessage()
		{
			if (_message == null)
			{
				return;
			}

			// The id set is built before the popup opens, so the accept handler deletes exactly
			// this message.
			var messageToDelete = new AllianceWallMessageIds
			                      {
					AllianceId = _message.AllianceMessageId.AllianceId,
                      	  		MessageIds = new List<long>{_message.AllianceMessageId.Id}
                      };

			UI.Manager.OpenPopup
			(
                PopupId.YesNoDialogPopUp, new YesNoContent.Data
				{
					Title = ScriptLocalization.AttentionTitle,
					Content = ScriptLocalization.Get("DeleteWallMessageConfirm"),
					AcceptEvent = delegate
					{
						Rpc.DeleteAllianceWallMessage(messageToDelete);
					},
				}
			);
		}
		
		public void ShowUserInfo()
		{
			// Clicking the author of your own message opens no profile.
			if (State.StartUserInfo.UserId.Equals(_message.Author.UserId) == false)
			{
				_message.Author.ShowInfo();
			}
		}
		
		protected virtual void Translate(bool translated)
		{
            if (translated)
            {
                GoogleTranslation.Translate(_message.Text, "auto", ChatUtils.GetTranslationLanguage(), res =>
                 {
                     // If translation was turned off before the reply arrived, the result is
                     // dropped so the restored original text stays.
                     if (!_translated)
                     {
                         return;
                     }
                     _text = res;
                     RaisePropertyChanged("Text");
                 });
			}
            else
            {
				_text = _message.Text;
				RaisePropertyChanged("Text");
			}
		}
	}
}
