/*
 * Shows one ladder row for a user or an alliance: position, name, kingdom, points and gold reward.
 * Init stores the participant, position and ladder kind, then binds. Each bindable is recomputed
 * from those values on every rebind. Clicking a row that has a reward toggles the reward display
 * and reports the row's position through OnClickAction.
 */
#region using

using System;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
using Binding;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.Utils;

#endregion

public class LadderItemWidget : APropertyBindableBehaviour
{
    #region Editor



    private int _position;
    private LadderParticipantKind _ladderItemType;
    private LadderParticipantInfo _contr;

    /// <summary>
    /// Called with this row's position after a click toggles the reward; if it is unset, the click
    /// only affects this row.
    /// </summary>
    public Action<int> OnClickAction;

    [Bindable(ReturnType = typeof(LadderParticipantKind))]
    private Enum LadderType
    {
        get { return _ladderItemType; }
    }

    [Bindable]
    private UserShortInfo UserShortInfo
    {
        get { return _contr.UserShortInfo; }
    }

    [Bindable]
    private string Name
    {
        get
        {
            // On the alliance ladder, a participant without alliance info falls back to the user
            // name; other kinds show the alliance name with its tag.
            if (_ladderItemType == LadderParticipantKind.AllianceParticipantKind)
            {
                return _contr.AllianceShortInfo == null ? _contr.UserShortInfo.UserName : _contr.AllianceShortInfo.GetNameWithTag();
            }
            return _contr.AllianceShortInfo.GetNameWithTag();
        }
    }
    [Bindable]
    private AllianceBanner Banner
    {
        get
        {
            return _contr.AllianceShortInfo == null ? null : _contr.AllianceShortInfo.AllianceBanner;
        }
    }
    [Bindable]
    private string Kingdom
    {
        get
        {
            // The user's kingdom takes precedence over the alliance's kingdom. With neither, the
            // result is empty and ShowKingdom is false.
            var returnValue = string.Empty;
            if (_contr.UserShortInfo != null)
                returnValue = _contr.UserShortInfo.GetKingdomName();
            else if (_contr.AllianceShortInfo != null)
                returnValue = _contr.AllianceShortInfo.GetKingdomName();
            return returnValue;
        }
    }

    [Bindable]
    private string Points
    {
        get { return _contr.Points.ToCommaString(); }
    }

    [Bindable]
    private string Position
    {
        get { return _position.ToString(); }
    }

    [Bindable]
    private bool ItsMeOrMyAlliance
    {
        get
        {
            // True when the row is the current user or the user's alliance; each side is checked
            // only if its info exists.
            var myAlliance = _contr.AllianceShortInfo != null && _contr.AllianceShortInfo.IsMyAlliance();
            var me = _contr.UserShortInfo != null && _contr.UserShortInfo.UserId.Equals(Game.State.StartUserInfo.UserId);
            return myAlliance || me;
        }
    }

    [Bindable]
    private string Reward
    {
        get { return "+" + _contr.RewardInGold.ToCommaString(); }
    }

    [Bindable]
    public bool RewardIsVisible{ get; set; }

    [Bindable]
    private bool ShowAllianceInfo
    {
        // Alliance details show only on the alliance ladder, and only when alliance info exists.
        get { return _ladderItemType == LadderParticipantKind.AllianceParticipantKind && _contr.AllianceShortInfo != null; }
    }
    [Bindable]
    private bool ShowKingdom
    {
        get
        {
            return !StringUtil.IsNullOrEmpty(Kingdom);
        }
    }

    [Bindable]
    private string AllianceName
    {
        get { return _contr.AllianceShortInfo == null ? string.Empty : _contr.AllianceShortInfo.GetNameWithTag(); }
    }

    #endregion

    public void Init(LadderParticipantInfo contributor, int position, LadderParticipantKind type, bool rewardIsVisible = false)
    {
        _contr = contributor;
        _position = position;
        _ladderItemType = type;
        RewardIsVisible = rewardIsVisible;
        gameObject.SetActive(true);

        MakeBindReadyAndRebindAll();
    }

    public void OnItemClick()
    {
        // Rows with no gold reward ignore clicks entirely, so neither the toggle nor OnClickAction
        // happens.
        if (_contr.RewardInGold == 0)
        {
            return;
        }

        RewardIsVisible = !RewardIsVisible;
        RebindAll();

        if (OnClickAction != null)
        {
            OnClickAction(_position);
        }
    }

    public void OnClick_ShowUserInfo()
    {
        // Requires user info on this participant, since it opens the player info tab by that
        // user's id.
        Game.UI.GetTab<PlayerInfoTab>(WindowId.PlayerInfo).Open(_contr.UserShortInfo.UserId);
    }
    
    public void OnClick_ShowAllianceInfo()
    {
        // Requires alliance info on this participant, since it opens the alliance info tab by that
        // alliance's id.
        Game.UI.GetTab<Alliance_InfoTab>(WindowId.AllianceInfo).Open(_contr.AllianceShortInfo.AllianceId);
    }
}
