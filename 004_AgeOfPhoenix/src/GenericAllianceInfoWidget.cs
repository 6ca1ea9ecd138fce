/*
 * Displays an alliance's name, tag, influence, language, banner, member count and admission type
 * through bound properties. It also offers join or request-to-join actions for a player who has no
 * alliance. The three Initialize overloads form a chain. An alliance id binds an empty
 * placeholder, then fetches full info. Cropped info binds at once, then fetches full info only
 * when the chief name is needed. Full info binds and then fetches the chief's user info to fill
 * AllianceLeader. Each stage calls MakeBindReadyAndRebindAll, so later stages overwrite what
 * earlier ones showed.
 */
using System;
using Binding;
using UnityEngine;
using MelteLio.StrategyX.Common.Api;

using AgeOfPhoenix.Client.System.Core.Extensions;


using AgeOfPhoenix.Client.Assets.System.Core;

using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using static AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.OkContent;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.PopupComponents;
using AgeOfPhoenix.Client.System.Scripts;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
using I2.Loc;
using MelteLio.StrategyX.Common.Utils;

public class GenericAllianceInfoWidget : APropertyBindableBehaviour
{
    [SerializeField]
    private GenericAllianceBannerWidget _bannerWidget;
    private AllianceInfo _info;

    [Bindable] 
    private string AllianceName
    {
        get { return _info.AllianceName; }
    }

    [Bindable] 
    private string AllianceTag
    {
        get { return _info.AllianceTag; }
    }

    [Bindable]
    private string AllianceNameWithTag
    {
        get { return _info.GetNameWithTag(); }
    }

    [Bindable] 
    private string AllianceDescription
    {
        get { return _info.AllianceDescription; }
    }

    [Bindable]
    private string AllianceInfluence
    {
        get { return _info.TotalAllianceInfluence.ToCommaString(); }
    }
    
    [Bindable]
    private string AllianceLanguage
    {
        get { return _info.Language.GetLocalizedLocalName(); }
    }

    [Bindable]
    private AsyncSprite AllianceLanguageFlag
    {
        get { return IconPreloader.LoadLanguageIcon(_info.Language); }
    }

    [Bindable]
    private string AllianceType
    {
        get { return _info.AdmissionType.GetLocalizedName(); }
    }

    [Bindable] 
    private string AllianceMembersCount
    {
        // Formatted as count slash 50, so an alliance with 12 members shows "12/50".
        get { return string.Format("{0}/{1}", _info.MembersCount, 50); }
    }

    [Bindable] 
    private string AlliancePosition { get; set; }

    [Bindable]
    private bool ShowAllianceLeader { get; set; }

    [Bindable]
    private string AllianceLeader { get; set; }


    [Bindable]
    private AllianceBanner AllianceBanner
    {
        get { return _info.AllianceBanner; }
    }

    [Bindable]
    private bool ShowJoinButton
    {
        get
        {
            // Join is offered only to a player without an alliance, and only for an open alliance.
            return Game.State.AlliancesManager.UserAllianceInfo == null && _info.AdmissionType == AllianceAdmissionType.Open;
        }
    }

    [Bindable]
    private bool ShowSendButton
    {
        get
        {
            // A request is offered only for a closed alliance the player has not already applied
            // to, and only while the player has no alliance.
            return Game.State.AlliancesManager.UserAllianceInfo == null
                   && _info.AdmissionType == AllianceAdmissionType.Closed
                   && !Game.State.AlliancesManager.IsSubmissionRequestSent(_info.AllianceId);
        }
    }

    [Bindable]
    private bool ShowDescription { get; set; }

    [Bindable(ReturnType = typeof (AllianceAdmissionType))]
    private System.Enum AllianceTypeEnum
    {
        get { return _info.AdmissionType; }
    }

    public void Initialize(AllianceId allianceId, bool showDescription = false, bool neededChiefName = false)
    {
        // A placeholder with empty name and tag is bound first, so the widget shows blanks until
        // the RPC answers and the AllianceInfo overload replaces it.
        _info = new AllianceInfo();

        ShowAllianceLeader = neededChiefName;
        _info.AllianceTag = _info.AllianceName = string.Empty;
        ShowDescription = showDescription && StringUtil.IsNotEmpty(_info.AllianceDescription);
        MakeBindReadyAndRebindAll();
        Rpc.GetAllianceInfo(allianceId)
            .Then(info => Initialize(info, showDescription, neededChiefName));

    }

    public void Initialize(AllianceInfoCropped alliance, bool showDescription = false, bool neededChiefName = false)
    {
        _info = alliance.ToAllianceInfo();
        ShowAllianceLeader = neededChiefName;
        ShowDescription = showDescription && StringUtil.IsNotEmpty(_info.AllianceDescription);

        MakeBindReadyAndRebindAll();

        // Without a chief name the cropped data is all that is shown. With one, full info is
        // fetched, and an answer that is null or has no alliance id is ignored.
        if (neededChiefName)
        {
            Rpc.GetAllianceInfo(alliance.AllianceId)
                .Then(info =>
                {
                    if (info != null && info.AllianceId != null)
                    {
                        Initialize(info, showDescription, neededChiefName);
                    }
                });
        }
    }

    public void Initialize(AllianceInfo info, bool showDescription = false, bool neededChiefName = false)
    {
        _info = info;
        ShowAllianceLeader = neededChiefName;

        if (_bannerWidget != null)
        {
            // The banner widget is assigned directly rather than through binding.
            _bannerWidget.Banner = _info.AllianceBanner;
        }

        ShowDescription = showDescription && StringUtil.IsNotEmpty(_info.AllianceDescription);

        MakeBindReadyAndRebindAll();

        if (neededChiefName)
        {
            // AllianceLeader has no backing data of its own, so it is raised separately when the
            // user info arrives, after the rebind above.
            Rpc.GetUserInfo(_info.AllianceChiefId)
                .Then((stats =>
                {                    
                    AllianceLeader = stats.UserName;
                    RaisePropertyChanged("AllianceLeader");
                }));
        }
    }

    public void ShowAllianceInfo()
    {
        UI.GetTab<Alliance_InfoTab>(WindowId.AllianceInfo, 0).Open(_info);
    }

    public void SendRequest()
    {

        // A player who already belongs to an alliance gets the notice popup instead of the RPC.
        if (ShowAttentionPopup())
        {
            return;
        }

        Rpc.SendAllianceEntryRequest(_info.AllianceId)
            .Then(responce =>
            {
                if (!responce.Result)
                {
                    UI.Manager.ShowError(responce.ErrorMessageId);
                }

                // Rebinds even on failure, so ShowSendButton reevaluates whether a request is now
                // recorded as sent.
                RebindAll();
            });
    }

    public void JoinToAlliance()
    {

        if (ShowAttentionPopup())
        {
            return;
        }


        // Only failure is handled here; on success this widget does not rebind.
        Rpc.JoinAlliance(_info.AllianceId)
            .Then(ack => {
                if (!ack.Result)
                {
                    UI.Manager.ShowError(ack.ErrorMessageId);
                }
            });
    }

    /// <summary>
    /// Returns true after showing an OK popup that names the player's current alliance; returns
    /// false when the player has none.
    /// </summary>
    private bool ShowAttentionPopup()
    {
        if (Game.State.AlliancesManager.UserAllianceInfo == null)
        {
            return false;
        }

        UI.OpenPopup(PopupId.OkDialogPopUp, new Data
        {
            Content = string.Format(ScriptLocalization.AlNowYouAreMember, Game.State.AlliancesManager.UserAllianceInfo.GetNameWithTag())
        });
        return true;
    }
}
