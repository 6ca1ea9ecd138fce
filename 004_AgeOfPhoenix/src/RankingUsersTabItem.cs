/*
 * Fills one row of the user ranking list from a cropped user record and its rank. Init writes the
 * plain Text fields directly and sets the bindable properties the prefab's bindings read. It then
 * calls MakeBindReadyAndRebindAll so those bindings pick up the new values. Alliance fields are
 * written only for users in an alliance.
 */
using Binding;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Core.Extensions;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.UI;

public class RankingUsersTabItem : APropertyBindableBehaviour
{
    [SerializeField]
    private Image _imageAvatar;
    [SerializeField]
    private Text _textName;
    [SerializeField]
    private Text _textPosition;
    [SerializeField]
    private Text _textInfuence;
    [SerializeField]
    private Text _textAllianceName;
    [SerializeField]
    private Text _kingdomName;
    [SerializeField]
    private Transform _flag;

    [Bindable]
    private MelteLio.StrategyX.Common.Api.UserInfoCropped UserInfo { get; set; }

    [Bindable]
    private MelteLio.StrategyX.Common.Api.AllianceBanner AllianceBanner { get; set; }
    [Bindable]
    private bool HasAlliance { get; set; }

    [Bindable]
    private bool ItsMe { get; set; }

    public void Init(MelteLio.StrategyX.Common.Api.UserInfoCropped userInfo, long position, bool itsMe = false)
    {
        UserInfo = userInfo;
        ItsMe = itsMe;
        _textName.text = userInfo.UserName;
        HasAlliance = userInfo.AllianceInfo != null;
        // Without an alliance, the alliance text and banner keep their earlier values; HasAlliance
        // being false is what marks such a row.
        if (HasAlliance)
        {
            _textAllianceName.text = userInfo.AllianceInfo.GetNameWithTag();
            AllianceBanner = userInfo.AllianceInfo.AllianceBanner;
        }
        _kingdomName.text = userInfo.GetKingdomName();

        _textInfuence.text = userInfo.Influence.ToCommaString();
        _textPosition.text = position.ToString();

        // The flag marks the top ten ranks: position 10 shows it and 11 hides it.
        _flag.gameObject.SetActive(position <= 10);

        MakeBindReadyAndRebindAll();
    }

    public void ShowUserInfo()
    {
        UserInfo.ShowInfo();
    }
}
