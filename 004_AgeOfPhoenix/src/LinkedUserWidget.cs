/*
 * Shows one linked user account: name, influence, citadel level, kingdom, dates and alliance. Init
 * stores the LinkedUser and, when it has a user id, asks the server for that user's info. The
 * reply lands in OnReceiveInfo, which stores it and only then makes the bindings ready and
 * rebinds, so the alliance properties are read after the info is present. Without a user id no
 * request is made, and the bindings are not made ready here.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Core.Extensions;
using Binding;
using I2.Loc;
using JetBrains.Annotations;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using MelteLio.StrategyX.Common.Utils;

public class LinkedUserWidget : APropertyBindableBehaviour
{
    private LinkedUser _linkedUser;
    private UserInfoCropped _linkedUserInfoCropped;

    [Bindable]
    public string Name
    {
        get
        {
            return _linkedUser.Name;
        }
    }

    [Bindable]
    public string Influence
    {
        get
        {
            // With a ColorTag set, the comma-formatted influence is wrapped in a rich-text color
            // tag; for example, ColorTag red gives <color=red> and </color> around the number.
            return (ColorTag.IsNullOrEmpty()) 
                ? _linkedUser.Influence.ToCommaString()
                : string.Format("<color={0}>{1}</color>", 
                    ColorTag,
                    _linkedUser.Influence.ToCommaString()); 
        }
    }

    [Bindable]
    public string CitadelLevel
    {
        get
        {
            return _linkedUser.CitadelLevel.ToString();
        }
    }

    [Bindable]
    public string KingdomName
    {
        get
        {
            return _linkedUser.Kingdom.GetKingdomLocalizedName();
        }
    }

    [Bindable]
    public string Alliance
    {
        get
        {
            return _linkedUserInfoCropped.AllianceInfo == null
                ? ScriptLocalization.have_not_clan
                : _linkedUserInfoCropped.AllianceInfo.GetTag();
        }
    }

    [Bindable]
    public AllianceBanner AllianceBanner
    {
        get
        {
            return _linkedUserInfoCropped.AllianceInfo == null
                ? null
                : _linkedUserInfoCropped.AllianceInfo.AllianceBanner;
        }
    }

    [Bindable]
    public bool IsAnAlliance
    {
        get
        {
            return _linkedUserInfoCropped.AllianceInfo != null;
        }
    }

    [Bindable]
    public string DateUserRegistered
    {
        get { return _linkedUser.DateUserCreated.ToDayMonthYearString(); }
    }

    [Bindable]
    public string DateUserLinked
    {
        // A link date of zero is shown as a dash instead of a formatted date.
        get { return _linkedUser.DateUserLinked == 0 ? "-" : _linkedUser.DateUserLinked.ToDayMonthYearString(); }
    }

    [Bindable]
    public UserInfoCropped UserInfo { get { return _linkedUserInfoCropped; } }

    public string ColorTag { get; set; }

    public void Init(LinkedUser user)
    {
        _linkedUser = user;

        if (_linkedUser.UserId != null)
            Game.Rpc.GetUserInfo(_linkedUser.UserId).Then(OnReceiveInfo);
    }

    private void OnReceiveInfo(UserInfoCropped userInfo)
    {
        _linkedUserInfoCropped = userInfo;
        // Raised explicitly for UserInfo, which returns the whole info object, before all bindings
        // are refreshed.
        RaisePropertyChanged("UserInfo");
        MakeBindReadyAndRebindAll();
    }
}
