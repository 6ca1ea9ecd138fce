/*
 * Main page for the user's own alliance. It shows the alliance's info widget and bindable flags
 * and counters, each derived on read from the alliance and joint-attack managers and from the
 * user's rank and roles, and it routes buttons to related tabs and popups. Open records the
 * alliance before the window opens. Activation subscribes, for the tab's lifetime, to
 * alliance-info changes, expulsion and joint-attack changes: the first and last refresh the view,
 * and expulsion closes every window. Leaving follows one of three confirmation paths, and all
 * windows close only when the server reports success.
 */
using System;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs;
using I2.Loc;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.Events;

namespace AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs
{
	public class Alliance_MyAllianceTab : ATab
	{
		[SerializeField]
		private GenericAllianceInfoWidget _infoWidget;

		/// <summary>
		/// Set by Open and replaced on info changes; OnAllianceInfoChange compares against its id,
		/// and the navigation methods pass it on to other tabs.
		/// </summary>
		private AllianceInfo _userAlliance;

		/// <summary>
		/// Starts false and is flipped only by OnDescriptionClick.
		/// </summary>
		private bool _descriptionIsVisible;

		[Binding.Bindable]
		private string AllianceDescription
		{
			get
			{
				return _userAlliance.AllianceName;
			}
		}

		[Binding.Bindable]
		private bool CanSendMessageToMembers
		{
			get
			{
				return State.AlliancesManager.AllianceActionIsAllowed(AllianceManagementActionType.SendAllianceMessageToAllMembers);
			}
		}

		[Binding.Bindable]
		private bool CanJoinJointAttack
		{
			get
			{
				// Any rank other than Rookie allows joint attacks.
				return State.StartUserInfo.Rank != AllianceMemberRank.Rookie;
			}
		}

		[Binding.Bindable]
		private bool ShowPunishedAllert
		{
			get
			{
				return State.StartUserInfo.IsPunishedByAlliance();
			}
		}

		[Binding.Bindable]
		private bool DescriptionIsVisible
		{
			get
			{
				return _descriptionIsVisible;
			}
		}

		[Binding.Bindable]
		private bool ShowJointAttackNotifications
		{
			get
			{
				// This and JointAttacksCount are read live, but they reach the view only when the
				// joint-attack listener in ActivateCore raises their change.
				return State.JointAttackManager.JointAttackCount > 0;
			}
		}

		[Binding.Bindable]
		private string JointAttacksCount
		{
			get
			{
				return State.JointAttackManager.JointAttackCount.ToString();
			}
		}

		[Binding.Bindable]
		private bool CanViewIncomingRequests
		{
			get
			{
				return State.AlliancesManager.AllianceActionIsAllowed(AllianceManagementActionType.ViewSubmissionRequests);
			}
		}

		[Binding.Bindable]
		private bool CanViewOutcomingRequests
		{
			get
			{
				return State.AlliancesManager.AllianceActionIsAllowed(AllianceManagementActionType.ViewSubmissionRequests);
			}
		}

		[Binding.Bindable]
		private bool ShowIncomingRequestsNotifications
		{
			get
			{
				// Invite counts reach the view only through the rebinds in ActivateCore and
				// OnAllianceInfoChange; no invite-specific listener is set here.
				return State.AlliancesManager.InInvitesCount > 0;
			}
		}

		[Binding.Bindable]
		private string IncomingRequestsCount
		{
			get
			{
				return State.AlliancesManager.InInvitesCount.ToString();
			}
		}

		[Binding.Bindable]
		private bool CanManageStore
		{
			get
			{
				// Store management is allowed for the chief's or the treasurer's role, as the store's tabs are.
				return State.StartUserInfo.AllianceMemberRoles.Contains((int)AllianceMemberRole.ChiefRole)
					|| State.StartUserInfo.AllianceMemberRoles.Contains((int)AllianceMemberRole.TreasurerRole);
			}
		}

		public void Open(AllianceInfo userAllianceInfo)
		{
			_userAlliance = userAllianceInfo;
			OpenWindow(userAllianceInfo);
		}

		protected override void ActivateCore(object data)
		{
			State.AlliancesManager.SubscribeAllianceInfoChanged(Lifetime, OnAllianceInfoChange);
			State.AlliancesManager.SubscribeOnExpelFromAlliance(Lifetime, delegate
			{
				UI.Manager.CloseAll();
			});
			// The widget and title are filled from the manager's current user alliance, not from
			// _userAlliance.
			_infoWidget.Initialize(State.AlliancesManager.UserAllianceInfo);
			ParentWindow.SetLocalizedTitle(State.AlliancesManager.UserAllianceInfo.AllianceName);
			// Bindings are made ready only after the widget and title are set.
			MakeBindReadyAndRebindAll();
			State.JointAttackManager.ListernJointAttackStateChange(Lifetime, delegate
			{
				RaisePropertyChanged("JointAttacksCount");
				RaisePropertyChanged("ShowJointAttackNotifications");
			});
		}

		private void OnAllianceInfoChange(AllianceId allianceId)
		{
			// Only the Id part of AllianceId is compared, not KingdomId; changes to other
			// alliances are ignored.
			if (allianceId.Id == _userAlliance.AllianceId.Id)
			{
				// Takes the manager's refreshed copy, then re-initialises the widget, the title
				// and all bindings.
				_userAlliance = State.AlliancesManager.UserAllianceInfo;
				_infoWidget.Initialize(_userAlliance);
				ParentWindow.SetLocalizedTitle(_userAlliance.AllianceName);
				RebindAll();
			}
		}

		public void OnDescriptionClick()
		{
			_descriptionIsVisible = !_descriptionIsVisible;
			// Only this one property is raised; other bindings are untouched.
			RaisePropertyChanged("DescriptionIsVisible");
		}

		public void OpenAllianceStore()
		{
			UI.GetTab(WindowId.AllianceStore).Open();
		}

		public void OpenMessageWall()
		{
			UI.GetTab<Alliance_MessageWallTab>(WindowId.AllianceMessageWall).Open(_userAlliance);
		}

		public void OpenStatistic()
		{
			UI.GetTab<Alliance_StatisticTab>(WindowId.AllianceStatistics).Open(_userAlliance);
		}

		public void OpenAllianceMembersBattles()
		{
			UI.GetTab<Alliance_ClansmensBattlesTab>(WindowId.AllianceClansmensBattles).Open();
		}

		public void OpenMessageToMembers()
		{
			UI.OpenPopup(PopupId.AllianceMessageToMembers);
		}

		public void OpenHelpAllianceMembers()
		{
			UI.GetTab<Alliance_HelpUpgradeTab>(WindowId.AllianceHelpUpgrade).Open();
		}

		public void OpenOnslaughts()
		{
			UI.GetTab<ShrineOfWar_JointAttacksTab>(WindowId.JointAttackList).Open();
		}

		public void QuitAlliance()
		{
			// A chief with other members confirms and then transfers power, and the quit runs as
			// the transfer tab's callback. A chief who is the only member confirms twice and then
			// disbands. Any other member confirms once and quits.
			if (State.AlliancesManager.IamChief)
			{
				// Example: MembersCount 1 takes the disband path; 2 or more take the transfer
				// path.
				if (State.AlliancesManager.UserAllianceInfo.MembersCount > 1)
				{
					UI.OpenPopup(PopupId.YesNoDialogPopUp, new YesNoContent.Data
					{
						Content = ScriptLocalization.Leader_Quit_Alliance_TransferPower,
						AcceptEvent = delegate
						{
							UI.GetTab<Alliance_TransferPowerTab>(WindowId.AllianceTransferPower).Open(QuitAllianceConfirmed);
						}
					});
				}
				else
				{
					UI.OpenPopup(PopupId.YesNoDialogPopUp, new YesNoContent.Data
					{
						Content = ScriptLocalization.Leader_Disband_Alliance,
						AcceptEvent = delegate
						{
							UI.OpenPopup(PopupId.YesNoDialogPopUp, new YesNoContent.Data
							{
								Content = ScriptLocalization.Leader_Disband_Alliance_Confirm,
								AcceptEvent = DisbandAllianceConfirmed
							});
						}
					});
				}
			}
			else
			{
				UI.OpenPopup(PopupId.YesNoDialogPopUp, new YesNoContent.Data
				{
					Content = ScriptLocalization.Quit_Alliance_Confirm,
					AcceptEvent = QuitAllianceConfirmed
				});
			}
		}

		private void QuitAllianceConfirmed()
		{
			// Both the quit and the disband request finish in OnCloseUI.
			State.AlliancesManager.QuitAlliance().Then(OnCloseUI);
		}

		private void DisbandAllianceConfirmed()
		{
			State.AlliancesManager.DisbandAlliance().Then(OnCloseUI);
		}

		private void OnCloseUI(BoolAck boolAck)
		{
			// A false result leaves every window open.
			if (boolAck.Result)
			{
				UI.Manager.CloseAll();
			}
		}

		public override uint GetNotificationsCount()
		{
			// The badge is the sum of joint attacks and incoming invites; for example, 2 attacks
			// and 3 invites give 5.
			return (uint)(State.JointAttackManager.JointAttackCount + State.AlliancesManager.InInvitesCount);
		}

		public void ViewIncomingRequests()
		{
			// Both request views use one tab and differ only in the SubmissionType passed.
			UI.GetTab<Alliance_InvitationsTab>(WindowId.AllianceInvitations).Open(SubmissionType.Incoming);
		}

		public void ViewSentInvitations()
		{
			UI.GetTab<Alliance_InvitationsTab>(WindowId.AllianceInvitations).Open(SubmissionType.Sent);
		}
	}
}
