/*
 * Shows an alliance's message wall, lets the user tick messages and delete them after a
 * confirmation, and opens the popup for writing a new message. Each activation fetches the wall
 * and subscribes to wall-change notifications, and each notification refetches the whole list.
 * Every reply clears the selection and rebinds the view. Ticking a message rescans the item
 * widgets to rebuild the selected ids that ShowDeleteButton and DeleteSelectedMessages read.
 */
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Core;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using I2.Loc;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.Events;

namespace AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs
{
	public class Alliance_MessageWallTab : AnItemsTab
	{
		[SerializeField]
		private AllianceWallMessage MessagePrefab;

		private AllianceInfo _allianceInfo;

		/// <summary>
		/// Ids of the ticked messages; the list is replaced on every tick and cleared on every
		/// refresh.
		/// </summary>
		private List<AllianceWallMessageId> _messageIds = new List<AllianceWallMessageId>();

		[Binding.Bindable]
		public bool IsAnyMessagePresent
		{
			get;
			set;
		}

		[Binding.Bindable]
		public bool ShowDeleteButton
		{
			get
			{
				return _messageIds.Count > 0;
			}
		}

		[Binding.Bindable]
		public bool EnableMessageButton
		{
			get
			{
				// Writing is enabled only when the alliance's kingdom equals the user's start
				// kingdom.
				return _allianceInfo.AllianceId.KingdomId == State.StartUserInfo.KingdomId;
			}
		}

		public void Open(AllianceInfo allianceInfo)
		{
			// A null argument opens the user's own alliance wall.
			if (allianceInfo == null)
			{
				allianceInfo = State.AlliancesManager.UserAllianceInfo;
			}
			OpenWindow(allianceInfo);
		}

		protected override void ActivateCore(object data)
		{
			_allianceInfo = (AllianceInfo)data;
			ParentWindow.SetLocalizedTitle(_allianceInfo.AllianceName);
			GetAllianceMessages();
			Rpc.Notifications.SubscribeAllianceWallChanged(Lifetime, delegate(AllianceMessageWallChangedNotification notif)
			{
				GetAllianceMessages();
			});
		}

		private void GetAllianceMessages()
		{
			Rpc.GetAllianceWallMessages(_allianceInfo.AllianceId).Then(OnWallMessagesChanged);
		}

		private void OnWallMessagesChanged(AllianceWallMessagesList allianceWallMessagesList)
		{
			// When there are no messages, RefillItems is not called at all.
			IsAnyMessagePresent = allianceWallMessagesList.Descriptors.Any();
			_messageIds.Clear();
			if (IsAnyMessagePresent)
			{
				RefillItems(MessagePrefab, allianceWallMessagesList.Descriptors, delegate(AllianceWallMessage messageItem, AllianceWallMessageDescriptor msg)
				{
					if (messageItem != null)
					{
						messageItem.Init(msg, OnMessageCheck);
					}
				});
			}
			MakeBindReadyAndRebindAll();
		}

		public void WriteWallMessage()
		{
			UI.OpenPopup(PopupId.AllianceWriteWallMessagePopup, _allianceInfo.AllianceId);
		}

		private void OnMessageCheck()
		{
			// The selection is rebuilt from scratch by scanning every AllianceWallMessage under
			// the items container, so it follows the widgets' IsSelected flags; RebindAll then
			// updates ShowDeleteButton.
			_messageIds = new List<AllianceWallMessageId>();
			_itemsContainer.GetComponentsInChildren<AllianceWallMessage>().ToList().ForEach(delegate(AllianceWallMessage i)
			{
				if (i.IsSelected)
				{
					_messageIds.Add(i.MessageId);
				}
			});
			RebindAll();
		}

		public void DeleteSelectedMessages()
		{
			// With nothing ticked the method does nothing and no dialog appears.
			if (_messageIds.Count != 0)
			{
				List<long> ids = _messageIds.Select((AllianceWallMessageId i) => i.Id).ToList();
				// Ids are captured now; ticks changed while the dialog is open do not alter what
				// gets deleted. The request targets the alliance whose wall is shown.
				AllianceWallMessageIds messagesToDelete = new AllianceWallMessageIds
				{
					AllianceId = _allianceInfo.AllianceId,
					MessageIds = ids
				};
				UI.Manager.OpenPopup(PopupId.YesNoDialogPopUp, new YesNoContent.Data
				{
					Title = ScriptLocalization.AttentionTitle,
					Content = ScriptLocalization.Get("DeleteWallMessageConfirm"),
					AcceptEvent = delegate
					{
						// The shown list is not refreshed here; it changes only when the
						// wall-changed subscription refetches it.
						Rpc.DeleteAllianceWallMessage(messagesToDelete);
					}
				});
			}
		}
	}
}
