/*
 * Builds a player profile tab whose bindable properties read the avatar, names, influence, city,
 * hero and alliance details from the shared game State. Most getters compute their value on each
 * read, so a full rebind or a change notification raised by property name refreshes them. Open
 * clears the online time and passes the citadel's cell id to OpenWindow. ActivateCore asks the
 * server for online time, rebinds everything and fills TimeInGame when the reply arrives. The
 * action methods open popups or other tabs, and each name popup announces only its own property
 * when it closes.
 */
using System;
using Binding;
using UnityEngine;
using UnityEngine.UI;
using Image = UnityEngine.UI.Image;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.Assets.System.Core;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using MelteLio.StrategyX.Common.Api;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
using AgeOfPhoenix.Client.System.Scripts;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;

public class Citadel_ProfileTab : ATab
{
    #region Properties

    [Bindable]
    AsyncSprite PlayerIcon
    {
        get
        {
            // Null here goes with UseSocialIcon being true, and PlayerFBIcon supplies the social
            // photo URL in that case.
            if (!State.StartUserInfo.UserAvatarInfo.UseSocialIcon)
            {
                return IconPreloader.LoadAvatar(State.StartUserInfo.UserAvatarInfo);
            }
            return null;
        }
    }
    [Bindable]
    UserInfoCropped UserInfo
    {
        get
        {
            return State.StartUserInfo;
        }
    }

    [Bindable]
    string PlayerFBIcon
    {
        get
        {
            // Null unless a Facebook account is linked, even when UseSocialIcon is set.
            return State.SocialManager.IsFacebookLinked ? State.SocialManager.ProfilePhotoUrl : null;
        }
    }

    [Bindable]
    bool UseSocialIcon
    {
        get
        {
            return State.StartUserInfo.UserAvatarInfo.UseSocialIcon;
        }
    }

    [Bindable]
    string PlayerName
    {
        get { return State.PlayerName; }
    }

    [Bindable]
    string Influence
    {
        get { return State.Inventory.Influence.Count.ToCommaString(); }
    }

    [Bindable]
    string TimeInGame { get; set; }

    [Bindable]
    AsyncSprite CityIcon
    {
        get
        {
            // The citadel's cell id serves as the icon id, the same id Open hands to OpenWindow.
            var buildingIconId = State.City.GetCellId(BuildingType.Citadel);
            return IconPreloader.LoadIcon(buildingIconId);
        }
    }

    [Bindable]
    string CityName
    {
        get
        {
            return State.StartUserInfo.CityName;
        }
    }

    [Bindable]
    string KingdomName
    {
        get { return State.StartUserInfo.GetKingdomName(); }
    }

    [Bindable]
    string PalacesLevel
    {
        get { return State.City.GetEffectiveLevelOfBuilding(BuildingType.Citadel).ToString(); }
    }

    [Bindable]
    string Coordinates
    {
        get
        {
            return State.MapManager.Context.User.Location.ToString();
        }
    }

    [Bindable]
    AsyncSprite HeroIcon
    {
        get
        {
            return IconPreloader.LoadHeroAvatar(State.Hero.HeroInfo);
        }
    }

    [Bindable]
    string HeroName
    {
        get { return State.Hero.HeroInfo.NameInfo.Name; }
    }

    [Bindable]
    string HeroLevel
    {
        get { return State.Hero.HeroInfo.Level.ToString(); }
    }

    [Bindable]
    AllianceBanner Banner
    {
        // Banner, ClanName and InAlliance all test the same null UserAllianceInfo, giving null,
        // empty and false when the player has no alliance.
        get { return State.AlliancesManager.UserAllianceInfo == null ? null : State.AlliancesManager.UserAllianceInfo.AllianceBanner; }
    }

    [Bindable]
    string ClanName
    {
        get { return State.AlliancesManager.UserAllianceInfo == null ? string.Empty : State.AlliancesManager.UserAllianceInfo.GetNameWithTag(); }
    }

    [Bindable]
    bool InAlliance
    {
        get { return State.AlliancesManager.UserAllianceInfo != null; }
    }

    #endregion

	#region Methods
    public override void Open ()
	{
        var cityCellId = State.City.GetCellId(BuildingType.Citadel);
        // Cleared so the value from an earlier opening is not shown while the server request is
        // pending.
        TimeInGame = string.Empty;
        OpenWindow(cityCellId);
    }

    protected override void ActivateCore(object data)
    {
        // The reply comes back asynchronously, so the value is stored and announced by name
        // instead of relying on the rebind below.
        Rpc.GetUserOnlineTime(MelteLio.StrategyX.Common.Api.Void.Instance).Then(time => {
                                                      TimeInGame = time.SecondsOnline.ToTimeString(false);
                                                      RaisePropertyChanged("TimeInGame");
                                                  });
        MakeBindReadyAndRebindAll();
    }

    public void ChangePlayerName()
    {
        // Only PlayerName is refreshed when the popup closes, whatever the popup changed.
        Game.UI.OpenPopup(PopupId.UserChangeNamePopup, new UserChangeNameContent.Data() { OnCloseEvent = () => RaisePropertyChanged("PlayerName") });
    }

    public void ChangeUserpic()
    {
        // Avatar data feeds PlayerIcon and UseSocialIcon together, so closing this popup rebinds
        // every property instead of announcing one.
        Game.UI.OpenPopup(PopupId.UserChangeAvatarPopup, new UserChangeAvatarContent.Data() { OnCloseEvent = MakeBindReadyAndRebindAll });
    }

    public void ChangeCityName()
    {
        Game.UI.OpenPopup(PopupId.CityChangeNamePopUp, new CityChangeNameContent.Data() { OnCloseEvent = () => RaisePropertyChanged("CityName") });
    }

    public void ChangeSkin()
    {
    }

    public void ShowHeroInfo()
    {
        Game.UI.GetTab(WindowId.HeroHouseWide, 1).Open();
    }

    public void ShowMyAllianceTab()
    {
        // Passes the same UserAllianceInfo that the alliance properties read.
        Game.UI.GetTab<Alliance_MyAllianceTab>(WindowId.Alliance, 0).Open(State.AlliancesManager.UserAllianceInfo);
    }

    public void ShowAlliancesListTab()
    {
        Game.UI.GetTab<Alliance_ListTab>(WindowId.AllianceCreate, 1).Open();
    }

    public void GoToCoordinates()
    {
    }
	#endregion
}
