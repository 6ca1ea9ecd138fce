/*
 * Fills one row of the alliance members' battle list from a report. Init stores the report, points
 * the open button at the clansmen report view and calls FillData. FillData works out whether the
 * attacker belongs to the player's alliance and uses that flag to choose which side's name goes in
 * each slot, which arrow to show, and whose avatar and alliance appear as the enemy. The status
 * icon and text come from the report's icon type, and the text is coloured by success.
 */
using UnityEngine;
using UnityEngine.UI;
using AgeOfPhoenix.Client.Assets.System.Core;
using System;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;
using AgeOfPhoenix.Client.System.Core.Extensions;
using MelteLio.StrategyX.Client.System.Scripts;

public class Alliance_ClansmenBattleItem : Binding.APropertyBindableBehaviour
{
    [SerializeField]
    Image _imageStatusIcon;
    [SerializeField]
    Text _textName;
    [SerializeField]
    Text _textBattleStatus;
    [SerializeField]
    Text _textEnemyName;
    [SerializeField]
    Text _textEnemyAllianceName;
    [SerializeField]
    GenericAllianceBannerWidget _enemyAllianceBanner;
    [SerializeField]
    Text _textTime;
    [SerializeField]
    Text _textDate;
    [SerializeField]
    Image _imageEnemyAvatar;
    [SerializeField]
    Image _imageArrowAttack;
    [SerializeField]
    Image _imageArrowDefence;
    [SerializeField]
    Button _buttonOpen;
    [SerializeField]
    Color _colorSuccess = Color.green;
    [SerializeField]
    Color _colorFailed = Color.red;

    MelteLio.StrategyX.Common.Api.ReportWrapper _report;

    public void Init(MelteLio.StrategyX.Common.Api.ReportWrapperWithId report)
    {
        this._report = report.Report;
        // Rows are reused by the list, so old listeners are dropped first; otherwise a click would
        // also open reports shown in this row before.
        _buttonOpen.onClick.RemoveAllListeners();
        _buttonOpen.onClick.AddListener(() => AgeOfPhoenix.Client.Assets.System.Core.Game.UI.GetTab<PersonalReportInfoTab>(WindowId.PersonalReportInfo).OpenClansmenReport(report));
        FillData();
    }

    void FillData()
    {
        // True when the attacker's alliance is the player's alliance, which makes this a member's
        // attack rather than a defence.
        Boolean isMyAttack = Game.State.AlliancesManager.IsMyAlliance(_report.GetAttackerUserInfo().UserInfo.AllianceInfo);

        AsyncImageUtils.Set(_imageStatusIcon, IconPreloader.LoadIcon(_report.GetIconType()));
        _textBattleStatus.text = ReportWrapperEx.GetLocalizedString(_report.GetIconType());

        bool isSuccess = _report.IsSuccess();
        _textBattleStatus.color = isSuccess ? _colorSuccess : _colorFailed;

        // The name and the enemy name pass opposite flags to GetUserInfo, so they always come from
        // the two different sides of the report.
        _textName.text = _report.GetUserInfo(isMyAttack).UserInfo.UserName;
        _textEnemyName.text = _report.GetUserInfo(!isMyAttack).UserInfo.UserName;

        AsyncImageUtils.Set(_imageEnemyAvatar, IconPreloader.LoadAvatar(_report.GetUserInfo(!isMyAttack).UserInfo));

        var allianceInfo = _report.GetUserInfo(!isMyAttack).UserInfo.AllianceInfo;
        // A side without an alliance gets an empty alliance name.
        _textEnemyAllianceName.text = allianceInfo == null ? String.Empty : allianceInfo.GetNameWithTag();

        // The banner is switched on when the enemy has an alliance and switched off otherwise.
        if (allianceInfo != null)
        {
            _enemyAllianceBanner.Banner = allianceInfo.AllianceBanner;
        }
        _enemyAllianceBanner.gameObject.SetActive(allianceInfo != null);

        // The two arrows take opposite flags, so exactly one of them is visible.
        _imageArrowAttack.gameObject.SetActive(isMyAttack);
        _imageArrowDefence.gameObject.SetActive(!isMyAttack);

        // Time and date are both formatted from the report's UtcTicks through the extension
        // helpers.
        _textTime.text = _report.UtcTicks.ToHourMinutString();
        _textDate.text = _report.UtcTicks.ToDayMonthYearString();
    }
}
