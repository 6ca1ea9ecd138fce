/*
 * Fills a user panel in a report from a cropped user record and refreshes the data bindings. Init
 * stores the record in the bindable UserInfo property. It then sets the flag color from the winner
 * flag, the location tag, the avatar, the name, an optional state line and influence.
 * FillAllinaceInfo shows or hides the alliance banner and name, and a final rebind lets bound
 * views read the new values. IsInAlliance and AllianceTag are derived from UserInfo, so they
 * change only when Init stores a new user.
 */
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Core.Extensions;
using MelteLio.StrategyX.Common.Api;
using Binding;
using UnityEngine;
using UnityEngine.UI;
using MelteLio.StrategyX.Common.Utils;
using AgeOfPhoenix.Client.System.Scripts;

public class PersonalReportUserInfo : APropertyBindableBehaviour
{
    [SerializeField]
    private TextEx _textLocation;
    [SerializeField]
    private Image _imageFlag;
    [SerializeField]
    private Image _imageAvatar;
    [SerializeField]
    private Text _textName;
    [SerializeField]
    private GenericAllianceBannerWidget _allianceBanner;
    [SerializeField]
    private Text _textAllianceName;
    [SerializeField]
    private Text _textInfluence;
    [SerializeField]
    private Text _textUserState;

    [Bindable]
    UserInfoCropped UserInfo { get; set; }

    [Bindable]
    private bool IsInAlliance
    {
        // False both when no user has been set and when the user has no alliance.
        get { return UserInfo != null && UserInfo.AllianceInfo != null; }
    }

    [Bindable]
    private string AllianceTag
    {
        // The tag is read only when the user has an alliance. Otherwise it is an empty string.
        get { return IsInAlliance ? UserInfo.AllianceInfo.GetTag() : string.Empty; }
    }

    public void Init(UserInfoCropped userInfo, bool winner, string userState = null)
    {
        // A null user leaves every field, and the stored UserInfo, exactly as before.
        if (userInfo == null)
        {
            return;
        }

        UserInfo = userInfo;

        // The flag takes one fixed color for the winner and another for the loser.
        _imageFlag.color = winner ?
            new Color(0.35f, 0.77f, 0.0f, 1.0f) :
            new Color(1.0f, 0.25f, 0.0f, 1.0f);

        _textLocation.text = userInfo.UserLocation.ToTagString();

        // When the social icon is used, the avatar image is not touched here and keeps its current
        // sprite.
        if (!UserInfo.UserAvatarInfo.UseSocialIcon)
        {
            _imageAvatar.Set(IconPreloader.LoadAvatar(userInfo));
        }
        _textName.text = UserInfo.UserName.ToNoBreakSpaces();

        // The state line is shown only for a non-empty string. Null or empty hides it.
        if(!StringUtil.IsNullOrEmpty(userState))
        {
            _textUserState.gameObject.SetActive(true);
            _textUserState.text = userState;
        }
        else
        {
            _textUserState.gameObject.SetActive(false);
        }
        _textInfluence.text = UserInfo.Influence.ToCommaString();


        FillAllinaceInfo(UserInfo.AllianceInfo);
        // The rebind comes after UserInfo and every field are set, so bindings read the new user.
        MakeBindReadyAndRebindAll();
    }

    private void FillAllinaceInfo(AllianceInfoCropped info)
    {
        // Visibility follows IsInAlliance. The banner and the name text are both null-checked, so
        // a prefab may leave either one unassigned.
        if (IsInAlliance)
        {
            if (_allianceBanner != null)
            {
                _allianceBanner.gameObject.SetActive(true);
                _allianceBanner.SetBannerClickable(UserInfo.AllianceInfo.AllianceId);
                _allianceBanner.Banner = UserInfo.AllianceInfo.AllianceBanner;
            }

            if (_textAllianceName != null)
            {
                _textAllianceName.gameObject.SetActive(true);
                _textAllianceName.text = AllianceTag;
            }
        }
        else
        {
            if (_allianceBanner != null)
            {
                _allianceBanner.gameObject.SetActive(false);
            }

            if (_textAllianceName != null)
            {
                _textAllianceName.gameObject.SetActive(false);
            }
        }
    }

    public void OnUserInfoClick()
    {
        // This reads UserInfo directly, so it assumes Init has already run with a non-null user.
        UserInfo.ShowInfo();
    }

    public void GoToLocation(object obj)
    {
        // Only a KingdomLocation opens a location. Anything else does nothing.
        if (obj is KingdomLocation)
        {
            AgeOfPhoenix.Client.Assets.System.Core.Extensions.KingdomLocationEx.Open((KingdomLocation)obj);
        }
    }
}
