/*
 * Lets the player choose a name and avatar. On activation, avatar sprites are built from the
 * UserAvatarKind enum values and split into a male and a female list; the list for the current
 * gender feeds the scroll. Scroll indices are turned into avatar ids through per-gender maps. The
 * last index for each gender is remembered, so switching gender restores the earlier pick. A
 * random name comes from an RPC, and Facebook login can supply a social name or avatar. Save trims
 * and length-checks the name, sends name and avatar, and on success updates StartUserInfo and goes
 * back.
 */
#region Usings
using System;
using System.Collections.Generic;

using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Scripts;

using UnityEngine;
using UnityEngine.UI;
using S = I2.Loc.ScriptLocalization;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Utils;
#endregion

public class ChangeNameAndUserPicTab : ATab
{
    /// <summary>
    /// Shows the current gender's avatar sprites; choosing one calls OnSelectAvatar with the scroll
    /// index.
    /// </summary>
    [SerializeField]
    private HorizontalInfinityScrollRect IconsScroll;

    private enum Gender
    {
        Male,
        Female
    }

    /// <summary>
    /// Scroll items for each gender, in the order Enum.GetValues yields the avatar values; a
    /// position here is the scroll index.
    /// </summary>
    private readonly List<InfinityScrollData> _listM = new List<InfinityScrollData>();
    private readonly List<InfinityScrollData> _listF = new List<InfinityScrollData>();

    /// <summary>
    /// Sprite for each avatar, keyed by the enum value as an int; the scroll items wrap these same
    /// sprites.
    /// </summary>
    private readonly Dictionary<int, AsyncSprite> _mAvas = new Dictionary<int, AsyncSprite>();
    private readonly Dictionary<int, AsyncSprite> _fAvas = new Dictionary<int, AsyncSprite>();

    /// <summary>
    /// Scroll index to avatar id: the first male value found maps 0 to its int, the next maps 1,
    /// and the female map counts separately from 0.
    /// </summary>
    private readonly Dictionary<int, int> _mIndToId = new Dictionary<int, int>();
    private readonly Dictionary<int, int> _fIndToId = new Dictionary<int, int>();

    /// <summary>
    /// Defaults to Male, the first member, so the male list is shown on first activation.
    /// </summary>
    Gender gender;

    /// <summary>
    /// Start at 0 and survive gender switches and reactivation, because ActivateCore does not reset
    /// them.
    /// </summary>
    private int _lastMindex;
    private int _lastFindex;
    private int _selectedAvatarId;

    /// <summary>
    /// The last random-name response and its formatted text; Save compares the typed name with this
    /// text.
    /// </summary>
    private RandomNameResponse _randomNameData;
    private string _randomName;

    #region BINDINGS

    [Binding.Bindable]
    private bool MaleToggleIsActive
    {
        get
        {
            return gender == Gender.Male;
        }
    }
    [Binding.Bindable]
    private bool FemaleToggleIsActive
    {
        get
        {
            // The negation of MaleToggleIsActive, so exactly one toggle is active.
            return gender != Gender.Male;
        }
    }
    [Binding.Bindable]
    private AsyncSprite SelectedIcon { get; set; }

    [Binding.Bindable]
    private string PlayerName { get; set; }

    [Binding.Bindable]
    private string FacebookLoginReward
    {
        get
        {
            return MelteLio.StrategyX.Common.GD.GDConsts.FacebookLoginRewardInGold.ToString();
        }
    }
    [Binding.Bindable]
    private string FacebookAvatar
    {
        get
        {
            return State.SocialManager.ProfilePhotoUrl;
        }
    }

    [Binding.Bindable]
    private UserInfoCropped UserInfo
    {
        get
        {
            return State.StartUserInfo;
        }
    }

    [Binding.Bindable]
    private string SocialName
    {
        get
        {
            return State.SocialManager.FullName;
        }
    }

    [Binding.Bindable]
    private bool SocialControlsIsActive
    {
        get
        {
            return State.SocialManager.IsFacebookLoggedIn;
        }
    }

    [Binding.Bindable]
    private bool IsSocialAvatarSelected { get; set; }

    [Binding.Bindable]
    private bool ShowFacebookControls
    {
        // Facebook controls are hidden only on WebGL.
        get { return Application.platform != RuntimePlatform.WebGLPlayer; }
    }
    #endregion

    #region ATab implementation

    /// <summary>
    /// Everything is rebuilt on each activation; the six collections are cleared first because
    /// Dictionary.Add throws on a key that already exists.
    /// </summary>
    protected override void ActivateCore(object data)
    {
        PlayerName = State.PlayerName;

        var mIndex = 0;
        var fIndex = 0;

        _mAvas.Clear();
        _fAvas.Clear();
        _listM.Clear();
        _listF.Clear();
        _mIndToId.Clear();
        _fIndToId.Clear();

        // Only names starting with "AvatarMale" go to the male side; every other value, whatever
        // its name, goes to the female side.
        foreach (var avaId in Enum.GetValues(typeof(UserAvatarKind)))
        {
            if (avaId.ToString().StartsWith("AvatarMale"))
            {
                _mAvas.Add((int)avaId, IconPreloader.LoadExternalSprite(avaId.ToString()));
                _listM.Add(new SpriteData(_mAvas[(int)avaId]));
                _mIndToId.Add(mIndex++, (int)avaId);
            }
            else
            {
                _fAvas.Add((int)avaId, IconPreloader.LoadExternalSprite(avaId.ToString()));
                _listF.Add(new SpriteData(_fAvas[(int)avaId]));
                _fIndToId.Add(fIndex++, (int)avaId);
            }
        }

        // The social-id listener is tied to the tab's Lifetime; it refreshes UserInfo and the
        // social controls.
        State.SocialManager.ListenSocialIdChanged(Lifetime, UserInfoUpdate);

        // The scroller is set up before rebinding, so SelectedIcon and the flags already hold the
        // current pick when bindings read them.
        InitScroller();
        MakeBindReadyAndRebindAll();
    }

    private void UserInfoUpdate(SocialIdList idLiast)
    {
        RaisePropertyChanged("UserInfo");
        RaisePropertyChanged("SocialControlsIsActive");
    }

    /// <summary>
    /// OnSelectAvatar is called directly after Initialize so the selection fields are set without
    /// waiting for a scroll callback. This needs the remembered index to exist in the current
    /// gender's map, or the lookup throws KeyNotFoundException.
    /// </summary>
    private void InitScroller()
    {
        IconsScroll.Initialize(gender == Gender.Male ? _listM : _listF, gender == Gender.Male ? _lastMindex : _lastFindex, OnSelectAvatar);
        OnSelectAvatar(gender == Gender.Male ? _lastMindex : _lastFindex);
    }

    /// <summary>
    /// Picking a built-in avatar always turns off the social avatar, both in the bound flag and in
    /// StartUserInfo.
    /// </summary>
    private void OnSelectAvatar(int index)
    {
        if (gender == Gender.Male)
        {
            _lastMindex = index;
            _selectedAvatarId = _mIndToId[index];
            SelectedIcon = _mAvas[_selectedAvatarId];
        }
        else
        {
            _lastFindex = index;
            _selectedAvatarId = _fIndToId[index];
            SelectedIcon = _fAvas[_selectedAvatarId];
        }

        IsSocialAvatarSelected = false;
        RaisePropertyChanged("IsSocialAvatarSelected");

        RaisePropertyChanged("SelectedIcon");

        // StartUserInfo is changed here before any save; ButtonClick_Save reads UseSocialIcon back
        // from it.
        State.StartUserInfo.UserAvatarInfo.UseSocialIcon = false;
        RaisePropertyChanged("UserInfo");
    }

    public void ButtonClick_NextAvatar()
    {
        IconsScroll.DragToNext();
    }

    public void ButtonClick_PrevAvatar()
    {
        IconsScroll.DragToPrev();
    }

    /// <summary>
    /// Asks the server for a name matching the current gender. An empty particle joins first and
    /// last name with one space, otherwise the particle is padded by spaces. For example, first
    /// "A", particle "b", last "C" gives "A b C", and with no particle "A C".
    /// </summary>
    public void ButtonClick_RandomName()
    {
        Rpc.GetRandomNameData(new GetRandomNameDataRequest
                                {
                                    ApplyChangesTo = ApplyNameChangesTo.ToPlayer,
                                    IsMale = new NBoolean
                                        {
                                            Value = gender == Gender.Male,
                                        }
                                })
            .Then(res =>
                    {
                        _randomNameData = res;

                        var particle = _randomNameData.Particle.Content.IsNullOrEmpty() ? " " : string.Format(" {0} ", _randomNameData.Particle.Content);
                        _randomName = string.Format("{0}{1}{2}", _randomNameData.FirstName.Content, particle, _randomNameData.LastName.Content);
                        PlayerName = _randomName;
                        RaisePropertyChanged("PlayerName");
                    });
    }

    /// <summary>
    /// Only spaces are trimmed, not other whitespace. The trimmed length must be 4 to 25 inclusive;
    /// "  Abc " becomes "Abc", length 3, and the error popup opens without any request.
    /// </summary>
    public void ButtonClick_Save()
    {
        PlayerName = PlayerName.Trim(' ');

        if (PlayerName.Length < 4 || PlayerName.Length > 25)
        {
            UI.OpenPopup(PopupId.OkDialogPopUp, new OkContent.Data { Content = S.Error_length_name });
            return;
        }

        ApplyRandomNameChanges randomChanges = null;
        // The random-name indices are sent only when the saved name equals the last generated one
        // exactly; any edit sends null.
        if (PlayerName == _randomName)
        {
            randomChanges = new ApplyRandomNameChanges
                {
                    ApplyTo = ApplyNameChangesTo.ToPlayer,
                    FirstName = _randomNameData.FirstName.NameIndex,
                    Particle = _randomNameData.Particle.NameIndex,
                    LastName = _randomNameData.LastName.NameIndex
                };
        }
        // The selected built-in id is always sent, cast to uint, alongside the UseSocialIcon flag
        // from StartUserInfo.
        TutorialNameAndAvatar request = new TutorialNameAndAvatar()
        {
            Name = PlayerName,
            Avatar = new UserAvatarInfo
            {
                Avatar = (uint)_selectedAvatarId,
                UseSocialIcon = State.StartUserInfo.UserAvatarInfo.UseSocialIcon,
            },
            RandomNameChanges = randomChanges,

        };

        // A failed ack only logs a warning and leaves the tab open. On success, local state takes
        // the sent avatar and name before going back.
        Rpc.SetTutorialNameAndAvatar(request).Then(ack =>
        {
            if (!ack.Result)
            {
                Debug.LogWarning("SetTutorialNameAndAvatar Error = " + ack.ErrorMessageId);
                return;
            }

            State.StartUserInfo.UserAvatarInfo = request.Avatar;
            State.StartUserInfo.UserName = PlayerName;
            OnSuccessSetName();

        });
    }

    void OnSuccessSetName()
    {
        UI.Manager.Back(true);
    }

    /// <summary>
    /// Switching gender reinitialises the scroll with the other list and its remembered index.
    /// RebindAll then refreshes both toggles.
    /// </summary>
    public void ButtonClick_SwitchGender()
    {
        gender = gender == Gender.Male ? Gender.Female : Gender.Male;
        InitScroller();
        RebindAll();
    }

    /// <summary>
    /// Linking is attempted only when the login task yields true.
    /// </summary>
    public void ButtonClick_FacebookLogin()
    {
        State.SocialManager.LoginService(SocialLinkKind.FB).Then(res =>
        {
            if (res) ProcessFBLinking();
        });
    }

    /// <summary>
    /// A true result from the check opens the conflict popup with the whole response. Otherwise the
    /// account is linked, and a failed link ack shows its error id.
    /// </summary>
    private void ProcessFBLinking()
    {
        State.SocialManager.ChecLinkedAccount(SocialLinkKind.FB).Then(response =>
        {
            if (response.Result.Result)
                UI.OpenPopup(PopupId.SocialLinkConflictPopup, new SocialLinkConflictContent.SocialData(response, SocialLinkKind.FB));
            else
                State.SocialManager.LinkService(SocialLinkKind.FB)
                                             .Then(resp =>
                                                         {
                                                             if (!resp.Result)
                                                                 UI.Manager.ShowError(resp.ErrorMessageId);
                                                         });
        });
    }

    /// <summary>
    /// Selecting the social avatar leaves _selectedAvatarId as it was, so Save still sends the last
    /// built-in id together with UseSocialIcon set to true.
    /// </summary>
    public void OnClick_SelectFBAvatar()
    {
        State.StartUserInfo.UserAvatarInfo.UseSocialIcon = true;
        RaisePropertyChanged("UserInfo");
        IsSocialAvatarSelected = true;
        RaisePropertyChanged("IsSocialAvatarSelected");
    }

    /// <summary>
    /// The social name is copied in, and it still goes through Save's trim and length check.
    /// </summary>
    public void OnClick_SelectFBName()
    {
        PlayerName = SocialName;
        RaisePropertyChanged("PlayerName");
    }

    /// <summary>
    /// The tutorial action is signalled on every deactivation, whether or not a save happened, and
    /// before the base deactivation.
    /// </summary>
    protected override void DeactivateCore()
    {
        UI.Manager.NotifyOnTutorialAction("TutorialSetName");
        base.DeactivateCore();
    }

    #endregion
}
