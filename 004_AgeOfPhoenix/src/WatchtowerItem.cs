/*
 * Builds watchtower list rows, each showing one WatchTowerObject and keeping its march status
 * current. The abstract base fills the common texts, tracks at most one returning or passing march
 * to the object's location, ticks its countdown once a second while enabled, and routes buttons to
 * the choose-army, recall and info screens. Subclasses hook OnMarchStateChanged and
 * OnNeedUpdateItem: the city row picks buttons by alliance, while the generator row refetches cell
 * data over RPC, sets a flag and redraws in its next Update. OnItemDestroy lets listeners learn
 * when a row removes itself.
 */
using System;
using System.Collections;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Core;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Kingdom;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;
using Binding;
using I2.Loc;
using Map.Utils;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.GD;
using MelteLio.StrategyX.Common.Utils;
using UnityEngine;
using UnityEngine.UI;
using Img = UnityEngine.AsyncImageUtils;

public abstract class WatchtowerItem : APropertyBindableBehaviour
{
    [Header("Common components")]
    [SerializeField] private Image _imagePreview;
    [SerializeField] private Text _textLevel;
    [SerializeField] private Text _textLocation;
    [SerializeField] private Text _textDistance;
    [SerializeField] private Text _textMarchTimer;
    [SerializeField] private GameObject _objectMarchTimer;

    [SerializeField] protected Button ButtonRecall;

    /// <summary>
    /// Set by Init; members that read _obj expect Init to have run first.
    /// </summary>
    protected WatchTowerObject _obj;
	/// <summary>
	/// The tracked march toward this location, or null; SetMarchState is its only writer.
	/// </summary>
	protected MarchInfo _marchInfo;

    /// <summary>
    /// Raised by DestroyItem; every handler is removed right after, and also whenever the base
    /// InitItem runs.
    /// </summary>
    public event Action OnItemDestroy;

    public virtual void Init(WatchTowerObject watchTowerObj)
	{
        _obj = watchTowerObj;

        // This resolves to the base's private InitItem even for subclasses, which then call their
        // own InitItem from their Init overrides.
        InitItem();
	}

	private void InitItem()
	{
	    Img.Set(_imagePreview, GetMapObjectImage());
	    _textLevel.text     = _obj.ObjectLevel.ToString();
	    _textLocation.text  = _obj.Location.ToTagString();
	    // The distance from the player's own location is cast to int, which drops any fraction,
	    // e.g. 12.7 is shown as 12.
	    _textDistance.text  = string.Format(ScriptLocalization.distance_to, (int)Game.State.MapManager.Context.User.Location.DistanceTo(_obj.Location));
	    // Takes the last march in the player's list that targets this location and is moving
	    // backward, passing or returning to leave; null when none match.
	    var current = Game.State.MapManager.Context.UserMarches.GetList(null).FindLast(l => l.DestinationLocation.Equals(_obj.Location) && (l.MarchState == (int)MarchState.MovingBackward || l.MarchState == (int)MarchState.Passing || l.MarchState == (int)MarchState.ReturningToLeave));
	    SetMarchState(current);

        // Handlers subscribed before Init are dropped, so a re-initialised row starts with no
        // listeners.
        if (OnItemDestroy != null)
            CollectionUtils.ForEach(OnItemDestroy.GetInvocationList(), action =>
            {
                OnItemDestroy -= (Action) action;
            });
    }

    public void OnMarchUpdated(MarchInfo data)
	{
        // Updates for marches to other locations are ignored; SetMarchState decides whether a
        // matching march is kept.
        if (data.DestinationLocation.Equals(_obj.Location))
        {
            SetMarchState(data);
        }
	}

    private void SetMarchState(MarchInfo data)
    {
        // isCanceled is true whenever a march was stored before the call, whatever data brings:
        // with march A stored, an incoming recall B sets it, B replaces A and OnNeedUpdateItem
        // runs; with nothing stored it stays false even when B is kept.
        bool isCanceled;
        if(data != null)
        {
            // A march is kept only if it is a recall, army march or generation reinforcement and
            // is moving backward, passing or returning to leave; any other data clears the stored
            // march.
            if ((data.MarchKind == (int)MarchKind.Recall || data.MarchKind == (int)MarchKind.ArmyMarch || data.MarchKind == (int)MarchKind.GenerationReinforcement) && (data.MarchState == (int)MarchState.MovingBackward || data.MarchState == (int)MarchState.Passing || data.MarchState == (int)MarchState.ReturningToLeave))
            {
                isCanceled = _marchInfo != null;
                _marchInfo = data;
            }
            else
            {
                isCanceled = _marchInfo != null;
                _marchInfo = null;
            }
        }
        else
        {
            isCanceled = _marchInfo != null;
            _marchInfo = null;
        }

        _objectMarchTimer.SetActive(_marchInfo != null);
        if(isCanceled)
            OnNeedUpdateItem();
        // Subclasses hear only about non-null updates, after the timer object and the refresh step
        // above.
        if(data != null)
        OnMarchStateChanged(data);
    }

    protected virtual void OnEnable()
	{
		// The coroutine runs whether or not a march is stored yet, since Init and OnMarchUpdated
		// may store one after the row is enabled.
		StartCoroutine("UpdateMarchTimer");
	}

	protected virtual void OnDisable()
	{
		StopCoroutine("UpdateMarchTimer");
	}

	/// <summary>
	/// The loop ends once the object is destroyed or deactivated; Start and Stop both name it by
	/// string, so renaming this method means changing both strings.
	/// </summary>
	private IEnumerator UpdateMarchTimer()
	{
		while(gameObject && gameObject.activeSelf)
		{
            SetMarchTimer();
            yield return new WaitForSeconds(1);
		}
	}

	private void SetMarchTimer()
	{
        // Shows "0" with no march stored; otherwise the seconds remaining relative to
        // TimeSource.Now, formatted by ToTimerStr.
        _textMarchTimer.text = _marchInfo == null ? "0" : _marchInfo.TimerInfo.SecondsToFinish(TimeSource.Now).ToTimerStr();
	}

    protected virtual void OnMarchStateChanged(MarchInfo data) { }
    protected virtual void OnNeedUpdateItem() { }

    /// <summary>
    /// Invoking the handlers and then removing each one makes a subscription fire at most once.
    /// </summary>
    protected void DestroyItem()
    {
        if (OnItemDestroy != null)
        {
            OnItemDestroy();
            CollectionUtils.ForEach(OnItemDestroy.GetInvocationList(), action =>
            {
                OnItemDestroy -= (Action)action;
            });
        }
    }

    private AsyncSprite GetMapObjectImage()
    {
        return IconPreloader.LoadPreview(_obj);
    }

    public void GoToLocation(object locationObj)
    {
        var loc = locationObj as KingdomLocation;
        if (loc != null)
            loc.Open();
    }

    public void ShowUserInfo() {
        _obj.UserInfo.ShowInfo();
    }

    public virtual void Spy() {
        // A shielded owner gets the cannot-attack popup instead of the choose-army tab; Attack
        // below runs the same check.
        if (_obj.UserInfo != null && _obj.UserInfo.IsShielded)
        {
            UI.Popups.PopupsTemplate.ShowCantAttackShield();
            return;
        }
        UI.GetTab<ChooseArmyTab>(WindowId.ChooseArmy).OpenSpy(_obj.Location);
    }

    public virtual void Attack()
    {
        if (_obj.UserInfo != null && _obj.UserInfo.IsShielded)
        {
            UI.Popups.PopupsTemplate.ShowCantAttackShield();
            return;
        }
        UI.GetTab<ChooseArmyTab>(WindowId.ChooseArmy).OpenAttack(_obj.Location);
    }

    public void Capture()
    {
        // Unlike Attack, this skips the shield check and first makes sure the current kingdom grid
        // holds a cell at the target location.
        CheckAndSetupCellObject();
        UI.GetTab<ChooseArmyTab>(WindowId.ChooseArmy).OpenAttack(_obj.Location);
    }

    public void Recall()
    {
        if (_marchInfo != null)
        {
            UI.OpenPopup(PopupId.RecallMarchPopup, _marchInfo.MarchId);
            RebindAll();
        }
    }

    protected void CheckAndSetupCellObject()
    {
        // A cell is created only when the grid has none at this point; it is filled from the
        // watchtower data with no march id, and CityName is null when the object has no owner.
        if (Game.State.MapManager.Context.CurrentKingdom.Grid.Get((MapPoint)_obj.Location) == null)
        {
            var o = new KingdomCellObjectRpc
            {
                CityAllianceId          = _obj.CityAllianceId,
                ContextAllianceInfoCropped = _obj.ContextAllianceInfo,
                CityName                = _obj.UserInfo == null ? null : _obj.UserInfo.CityName,
                GeneratorKind           = _obj.GeneratorKind,
                MarchAllianceId         = _obj.MarchAllianceId,
                MarchId                 = null,
                MonsterHealth           = _obj.MonsterHealth,
                MonsterKindId           = _obj.MonsterKindId,
                ObjectLevel             = _obj.ObjectLevel,
                ObjectType              = _obj.ObjectType
            };
            Game.State.MapManager.Context.CurrentKingdom.Grid.Update((MapPoint)_obj.Location, o, false);
        }
    }
}

public class WatchtowerItemCity : WatchtowerItem
{
    [SerializeField][Header("City components")]
    private Image _imageUserIcon;
    [SerializeField]
    private Text _textUserName;
    [SerializeField]
    private Text _textAllianceName;
    [SerializeField]
    private GameObject _shieldGameObject;
    [Header("Buttons")]
    [SerializeField] private Button ButtonAttack;
    [SerializeField] private Button ButtonSpy;
    [SerializeField] private Button ButtonReinforcement;
    [SerializeField] private Button ButtonResources;

    /// <summary>
    /// Reads the owner's alliance without a null check, so city rows require _obj.UserInfo to be
    /// set.
    /// </summary>
    private bool SameAlliance => Game.State.AlliancesManager.IsMyAlliance(_obj.UserInfo.AllianceInfo);

    public override void Init(WatchTowerObject watchTowerObj) {
        // The base fills the common fields and march state first, so the buttons below can read
        // _marchInfo.
        base.Init(watchTowerObj);
        InitItem();
        MakeBindReadyAndRebindAll();
    }

    private void InitItem()
    {
        _shieldGameObject.SetActive(_obj.UserInfo.IsShielded);
        Img.Set( _imageUserIcon, IconPreloader.LoadAvatar( _obj.UserInfo));
        _textUserName.text  = _obj.UserInfo.UserName;
        _textAllianceName.text = _obj.UserInfo.AllianceInfo.GetNameWithTag();

        // With a tracked march only Recall shows; otherwise Attack and Spy show for other
        // alliances, and Reinforcement and Resources for the player's own.
        ButtonAttack.gameObject.SetActive( _marchInfo == null && ! SameAlliance);
        ButtonSpy.gameObject.SetActive( _marchInfo == null && ! SameAlliance);
        ButtonRecall.gameObject.SetActive( _marchInfo != null);

        ButtonReinforcement.gameObject.SetActive(_marchInfo == null && SameAlliance);
        ButtonResources.gameObject.SetActive(_marchInfo == null && SameAlliance);
    }

    public void ShowUserInfo() {
        _obj.UserInfo.ShowInfo();
    }

    public void SendReinforcement()
    {
        UI.GetTab<ChooseArmyTab>(WindowId.ChooseArmy).OpenReinforcement(_obj.Location, _obj.UserInfo.UserId);
    }

    public void SendResources()
    {
        Game.State.AlliancesManager.SendResourcesHelp(_obj.UserInfo);
    }

    public override void Attack()
    {
        // A user city at or below NewbieCityLevel, attacked while the player's highest citadel is
        // above that level, first gets a yes/no warning; base.Attack, with its shield check, runs
        // only on Yes.
        if (_obj.ObjectType == (int)KingdomCellObjectType.UserCity
            && _obj.ObjectLevel <= GDConsts.NewbieCityLevel
            && Game.State.City.GetMaxLevelBuildingByType(BuildingType.Citadel).Level > GDConsts.NewbieCityLevel)
        {
            UI.OpenPopup(PopupId.YesNoDialogPopUp, new YesNoContent.Data { Content = ScriptLocalization.AttackNewbiePlayerWarning + "\n\n" + ScriptLocalization.ContinueActionConfirm,
                        Title = ScriptLocalization.warning, YesText = ScriptLocalization.Yes, NoText = ScriptLocalization.No,
                        AcceptEvent = () => { base.Attack(); } });
            return;
        }
        base.Attack();
    }

}

public class WatchtowerItemGenerator : WatchtowerItem
{
    [SerializeField] [Header("Generator components")]
    private Image _imageUserIcon;
    [SerializeField]
    private Text _textUserName;
    [SerializeField]
    private Text _textAllianceName;
    [SerializeField]
    private Image _imageResourceIcon;
    [SerializeField]
    private Text _textResourceCount;
    [SerializeField]
    private Text _textCapturedStatus;
    [SerializeField]
    private GameObject _ownerInfoGroup;
    [Header("Buttons")]
    [SerializeField] private Button ButtonAttack;
    [SerializeField] private Button ButtonSpy;
    [SerializeField] private Button ButtonCapture;
    [SerializeField] private Button ButtonCancel;
    [Header("Ruins components")]
    [SerializeField] private Text _textRuinsName;

    /// <summary>
    /// Set only in InitItem, which raises the change itself because this auto-property does not
    /// notify bindings.
    /// </summary>
    [Bindable]
    private bool ShowResourcesInfo { get; set; }

    private bool IsCaptured
    {
        // Owned by someone other than the starting user; IsCapturedByMe is the opposite owner test
        // and is also false while InSiege.
        get { return _obj.UserInfo != null && !_obj.UserInfo.UserId.Equals(Game.State.StartUserInfo.UserId); }
    }

    private bool IsCapturedByMe
    {
        get { return _obj.UserInfo != null && _obj.UserInfo.UserId.Equals(Game.State.StartUserInfo.UserId) && !InSiege;}
    }

    private bool IsGathering
    {
        // Passing marches do not count here, although SetMarchState keeps them.
        get { return _marchInfo != null && (_marchInfo.MarchState == (int)MarchState.MovingBackward || _marchInfo.MarchState == (int)MarchState.ReturningToLeave); }
    }

    private bool InSiege { get; set; }
    private bool RuinInDecline { get; set; }
    /// <summary>
    /// Guards the self-destruction in OnNeedUpdateItem so it happens once even if several replies
    /// arrive.
    /// </summary>
    private bool _isDestoyed;
    /// <summary>
    /// Set from RPC callbacks and consumed in Update, so redraws happen there rather than inside
    /// the callbacks.
    /// </summary>
    private bool _needUpdate;

    public override void Init(WatchTowerObject watchTowerObj)
    {
        base.Init(watchTowerObj);
        InitItem();
        // InitItem draws from the cached data first; OnNeedUpdateItem then asks the server and
        // schedules a redraw.
        OnNeedUpdateItem();
        MakeBindReadyAndRebindAll();
    }

    protected override void OnMarchStateChanged(MarchInfo data)
    {
        if (data == null)
        {
            _obj.UserInfo = null;
            InitItem();
            return;
        }
        // The cell info is refetched and its march owner becomes the row's owner before a full
        // refresh.
        Rpc.GetKingdomCellInfo(_obj.Location).Then(kingdomInfo => {
            _obj.UserInfo = kingdomInfo.MarchOwnerInfo;
            OnNeedUpdateItem();
        });
    }

    protected override void OnNeedUpdateItem()
    {
        // Each reply resets InSiege, flags a redraw and branches on the object's current type:
        // generators refetch the stored amount, passive ruins record decline, satellite cities
        // look up who started a siege, and any other type makes the row notify listeners and
        // destroy itself.
        Rpc.GetSingleObject(_obj.Location).Then(info => {
            var type = (KingdomCellObjectType)info.ObjectType;
            InSiege = false;
            _needUpdate = true;
            switch (type)
            {
                case KingdomCellObjectType.ResourceGenerator:
                    Rpc.GetKingdomCellInfo(_obj.Location)
                        .Then(o => {
                            // Only the first resource entry's amount is shown.
                            _obj.ResourcesAmount = o.ResourceStorage.Resources[0].Amount;
                            _needUpdate = true;
                        });
                    break;
                case KingdomCellObjectType.PassiveRuins:
                    RuinInDecline = info.RuinsData.PassiveRuinState == (int)PassiveRuinState.InDecline;
                    break;
                case KingdomCellObjectType.SatelliteCity:
                    UserId userId = null;
                    if (info.SatelliteData.SiegeData != null && info.SatelliteData.SiegeData.StartedBy != null && info.SatelliteData.SiegeData.StartedBy.UserId != null)
                    {
                        userId = info.SatelliteData.SiegeData.StartedBy.UserId;
                        if (userId != null) {
                            UserInfoEx.GetUserInfo(userId).Then(infoUser => {
                                // InSiege becomes true only when the player started the siege; the
                                // starter becomes the row's owner in both cases.
                                InSiege = MapUtility.IsPlayer(infoUser.UserId);
                                _obj.UserInfo = infoUser;
                                _needUpdate = true;
                            });
                        }
                    }
                    break;
                default:
                    if (!_isDestoyed)
                    {
                        DestroyItem();
                        Destroy(gameObject);
                        _isDestoyed = true;
                    }
                    break;
            }

        });
    }

    void Update () {
        if (_needUpdate)
        {
            // The flag is cleared before drawing, so the deferred redraw runs at most once per
            // frame.
            _needUpdate = false;
            InitItem();
        }
    }

    private void InitItem()
    {
        // Defaults: Attack only when captured by someone else, Capture otherwise, Spy and Cancel
        // hidden; InitCaptured may override these.
        ButtonAttack.gameObject.SetActive(IsCaptured);
        ButtonSpy.gameObject.SetActive(false);
        ButtonCapture.gameObject.SetActive(!IsCaptured);
        ButtonCancel.gameObject.SetActive(false);

        InitCaptured();

        AsyncSprite icon = IconPreloader.LoadResourceIcon((KingdomCellGeneratorType)_obj.GeneratorKind);
        // The resource panel shows only for generator kinds that have an icon; otherwise the
        // amount text is left as it was.
        ShowResourcesInfo = (icon != null);
        RaisePropertyChanged("ShowResourcesInfo");

        if (ShowResourcesInfo) {
            Img.Set(_imageResourceIcon, icon);
            _textResourceCount.text = _obj.ResourcesAmount.ToResourceString();
        }

        // Passive ruins show the owner's city name, or an empty string with no owner.
        if (_obj.ObjectType == (int)KingdomCellObjectType.PassiveRuins) {
            _textRuinsName.gameObject.SetActive(true);
            _textRuinsName.text = _obj.UserInfo == null ? string.Empty : _obj.UserInfo.CityName;
        }
        else {
            _textRuinsName.gameObject.SetActive(false);
        }
    }

    private void InitCaptured()
    {
        // Gathering or besieging shows a Cancel button and a status line; a captured cell shows
        // the owner and blocks attack on the player or an ally; any other case shows a status text
        // with the owner group hidden.
        if (IsGathering || InSiege)
        {
            if (_obj.UserInfo != null)
            {
                ButtonCapture.gameObject.SetActive(false);
                ButtonRecall.gameObject.SetActive(false);
                ButtonCancel.gameObject.SetActive(true);
                _ownerInfoGroup.SetActive(true);
                _textCapturedStatus.text = string.Empty;
                // The avatar is the starting user's, while the name comes from _obj.UserInfo.
                Img.Set(_imageUserIcon, IconPreloader.LoadAvatar(Game.State.StartUserInfo));
                _textUserName.text = _obj.UserInfo.UserName;
                _textAllianceName.text = InSiege ? ScriptLocalization.SatelliteStatus_Capturing : ScriptLocalization.ResourceLocationYielding;
            }
        }
        else if (IsCaptured || IsCapturedByMe)
        {
            // Requires _obj.UserInfo and its AllianceInfo to be non-null.
            bool isSameAlliance = Game.State.AlliancesManager.IsMyAlliance(_obj.UserInfo.AllianceInfo) || MapUtility.IsPlayer(_obj.UserInfo.UserId);
            ButtonAttack.interactable = ! isSameAlliance;
            ButtonSpy.interactable = ! isSameAlliance;
            ButtonCapture.gameObject.SetActive(!isSameAlliance);
            _ownerInfoGroup.SetActive(true);
            _textCapturedStatus.text = string.Empty;
            Img.Set(_imageUserIcon, IconPreloader.LoadAvatar(_obj.UserInfo));
            _textUserName.text = _obj.UserInfo.UserName;
            _textAllianceName.text = _obj.UserInfo.AllianceInfo.GetNameWithTag();
        }
        else
        {
            // A tracked march shows the moving-forward text; otherwise passive ruins show their
            // decline or active state and enable Spy; otherwise the text is not captured.
            string text = ScriptLocalization.not_captured;
            if (_marchInfo != null)
            {
                text = ScriptLocalization.MarchStateMovingForward;
            }
            else if (_obj.ObjectType == (int) KingdomCellObjectType.PassiveRuins)
            {
                text = RuinInDecline ? ScriptLocalization.Ruins_DeclineState : ScriptLocalization.Ruins_ActiveState;
                ButtonSpy.gameObject.SetActive(true);
                ButtonSpy.interactable = true;
            }
            _textCapturedStatus.text = text;
            _ownerInfoGroup.SetActive(false);
        }
        // This line sets Recall's visibility for all three branches.
        ButtonRecall.gameObject.SetActive(_marchInfo != null);
    }

    public override void Attack()
    {
        // Overrides the base without the shield check.
        UI.GetTab<ChooseArmyTab>(WindowId.ChooseArmy).OpenAttack(_obj.Location);
    }

    public void CancelGathering()
    {
        if (_marchInfo == null || _marchInfo.DestinationLocation == null) return;
        // The cell type picks the popup: satellite cells get the siege-recall popup, others the
        // army-recall popup.
        Game.State.MapManager.Context.CurrentKingdom.Request.RequestCell(_marchInfo.DestinationLocation)
            .Then(cell => {
                if (cell.SatelliteData != null) {
                    UI.Popups.PopupsTemplate.ShowRecallSatelliteSiegePopup(() => {
                        // _marchInfo is read when the player confirms, not when the button was
                        // pressed.
                        Game.State.MapManager.Context.UserMarches.RecallMarch(_marchInfo.MarchId);
                    });
                }
                else {
                    UI.Popups.PopupsTemplate.ShowRecallArmyPopup(() => {
                        Game.State.MapManager.Context.UserMarches.RecallMarch(_marchInfo.MarchId);
                    });
                }
            });
    }
}
