/*
 * A popup menu of actions on another player. Show accepts three payloads: a UserId whose info is
 * fetched asynchronously, a UserInfoCropped used directly, or a BannedUser entry from the
 * blacklist. Each payload sets _userInfo, which every bindable flag and button handler reads. The
 * flags use alliance membership, activity and ban state to show the matching buttons: message,
 * resources, reinforcement, blacklist, rank change or expulsion. The action buttons either call
 * managers directly or open further popups with the same user info.
 */
using System;
using Binding;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using UnityEngine;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Kingdom;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs;
using MelteLio.StrategyX.Common.Api;
using AgeOfPhoenix.Client.Assets.System.Core;
using System.Net.Mail;
using I2.Loc;
using Debug = UnityEngine.Debug;

public class UserMenuContent : PopupContent
{
	/// <summary>
	/// A static hook; CopyNameClick passes the shown user's name to whoever set it.
	/// </summary>
	public static Action<string> OnCopyName;

	#region Fields & Properties

	[SerializeField]
	private UserInfoWidget _userInfoWidget;
	private UserInfoCropped _userInfo;

	[Bindable]
	private string UserDetailInfo
	{
		get
		{
			// The text is returned only for an inactive or missing user, and ShowUserDetailInfo
			// depends on it being non-empty.
			if (IsActive) return null;
			return ScriptLocalization.LimboPlayerAway_Text;
		}
	}

	[Bindable]
	private string BlacklistComment { get; set; }

	[Bindable]
	private bool ShowUserDetailInfo
	{
		get { return !string.IsNullOrEmpty(UserDetailInfo); }
	}

	[Bindable]
	private bool ShowCopyNameButton { get; set; }

	[Bindable]
	private bool ShowBlackListButton
	{
		// Blacklisting is offered only for active players outside the viewer's alliance.
		get { return !IsMyAllianceUser && IsActive; }
	}

	[Bindable]
	private bool IsUserBanned
	{
		get {
			if (_userInfo == null) return false;
			return Game.State.MailContactsManager.IsUserBanned(_userInfo.UserId);
		}
	}

	[Bindable]
	private bool ShowAllianceManagmentButtons
	{
		get { return IsMyAllianceUser && (CanChangeRank || CanExpelFromAlliance); }
	}

	[Bindable]
	private bool CanChangeRank
	{
		get { return IsMyAllianceUser && Game.State.AlliancesManager.CanChangeAllianceRank(_userInfo); }
	}

	[Bindable]
	private bool IsActive
	{
		get { return _userInfo != null && _userInfo.IsActive; }
	}

	[Bindable]
	private bool CanExpelFromAlliance
	{
		get
		{
			// Requires the target to hold an alliance rank and the viewer to have permission to
			// kick members.
			return IsMyAllianceUser && 
			_userInfo.Rank != AllianceMemberRank.NotAMember &&
			Game.State.AlliancesManager.AllianceActionIsAllowed(AllianceManagementActionType.KickMember);
		}
	}
	[Bindable]
	private bool CanSendResources
	{
		get
		{
			// Both a built storehouse and the same alliance are required.
			if (!Game.State.City.BuildingContstructed(BuildingType.StoreHouse)) return false;
			if (!IsMyAllianceUser) return false;
			return true;
		}
	}

	[Bindable]
	private bool CanSendReinforcement { get { return IsMyAllianceUser; } }

	[Bindable]
	private bool CanSendMessage { get { return true; } }

	[Bindable]
	private bool IsMyAlliance
	{
		get { return IsMyAllianceUser; }
	}

	private bool IsMyAllianceUser { get { return _userInfo != null && Game.State.AlliancesManager.IsMyAlliance(_userInfo.AllianceInfo); } }

	#endregion Fields & Properties

	protected override void Show(object data)
	{
		// For a UserId the copy-name button is shown and the info arrives later. OnReceiveInfo
		// then fills the widget and rebinds.
		var isOwnProfile = data is UserId;
		if (isOwnProfile)
		{
			this.ShowCopyNameButton = true;
			var userId = (UserId)data;
			Game.Rpc.GetUserInfo(userId).Then(OnReceiveInfo);
			base.Show(_userInfo);
		}

		var isOtherPlayer = data is UserInfoCropped;
		if (isOtherPlayer)
		{
			this.ShowCopyNameButton = false;
			var userInfo = (UserInfoCropped)data;
			OnReceiveInfo(userInfo);
			base.Show(userInfo);
		}

		// A blacklist entry also loads its saved comment, so the same view can unban the user or
		// re-save the comment.
		var isBannedUserForUnban = data is BannedUser;
		if (isBannedUserForUnban == true)
		{
			var banData = (BannedUser)data;
			this.BlacklistComment = banData.Comment;
			this._userInfo = banData.User;
			_userInfoWidget.Init(banData.User);
			this.RebindAll();
			base.Show(banData);
		}
	}

	private void OnReceiveInfo(UserInfoCropped userInfo)
	{
		_userInfo = userInfo;
		_userInfoWidget.Init(_userInfo);
		
		// MakeBindReadyAndRebindAll runs before RebindAll.
		MakeBindReadyAndRebindAll();
		this.RebindAll();
	}

	public void CopyNameClick()
	{
		// The popup closes whether or not anything is subscribed.
		if (OnCopyName != null)
			OnCopyName(_userInfo.UserName);

		CloseSelf();
	}

	public void SendMessageClick()
	{
		Game.UI.GetTab<Chat_PrivateTab>(WindowId.PrivateChat).OpenWith(_userInfo.UserId);
	}

	public void UnBanUser()
	{
		Game.State.MailContactsManager.UnbanUser(_userInfo.UserId).Then(ack =>
		{
			if (ack.Result)
			{
				this.CloseSelf();
			}
			else
			{
				Game.UI.OpenPopup(PopupId.OkDialogPopUp, new OkContent.Data()
				{
					Content = ack.ErrorMessageId.ToString()
				});
			}
		});
	}

	public void BanUser()
	{
		// On success the popup closes; on failure the error id's enum name is shown as plain popup
		// text.
		Game.State.MailContactsManager.BanUser(_userInfo.UserId, BlacklistComment).Then(ack =>
			{
				if (ack.Result)
				{
					this.CloseSelf();
				}
				else
				{
					Game.UI.OpenPopup(PopupId.OkDialogPopUp, new OkContent.Data()
					{
						Content = ack.ErrorMessageId.ToString()
					});
				}
			});
	}

	public void SaveBlacklistComment()
	{
		// Saving a comment calls the ban request again with the current BlacklistComment.
		BanUser();
	}

	public void SendResourcesClick()
	{
		Game.State.AlliancesManager.SendResourcesHelp(_userInfo);
	}

	public void SendReinforcementClick()
	{
		Game.UI.GetTab<ChooseArmyTab>(WindowId.ChooseArmy).OpenReinforcement(_userInfo.UserLocation, _userInfo.UserId);
	}

	public void UserToBlacklistClick()
	{
		Game.UI.OpenPopup(PopupId.BanUserPopup, _userInfo);
	}

	public void ExpelFromAllianceClick()
	{
		Game.UI.OpenPopup(PopupId.AllianceExpelMemberPopup, _userInfo);
	}

	public void ChangeRankClick()
	{
		Game.UI.OpenPopup(PopupId.AllianceChangeMemberRankPopup, _userInfo);
	}

	public void ShowPlayerInfo()
	{
		_userInfo.ShowInfo();
	}
}
