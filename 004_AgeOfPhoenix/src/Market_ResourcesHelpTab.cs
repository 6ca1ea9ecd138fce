/*
 * Lets the user send resources as help to another player or to an NPC citadel by trade convoy.
 * Activation reads the boosts for send capacity, tax rate and convoy speed, resolves the target
 * from the window data, then fills the rows and binds. Each row reports slider changes to
 * OnValueChanged. OnValueChanged totals the selection, trims other rows when the total exceeds
 * capacity, and splits it into the tax part and the part that arrives. SendResources turns the
 * non-zero rows into a StartTradeConvoyRequest and clears the selection once the server accepts
 * it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;
using MelteLio.StrategyX.Common.ResourceSystem;
using Binding;
using I2.Loc;
using UnityEngine;
using UnityEngine.UI;
using AgeOfPhoenix.Client.Assets.System.Core;
using MelteLio.StrategyX.Common.Api;

public partial class Market_ResourcesHelpTab : AnItemsTab {
    /// <summary>
    /// Describes the help target. For an NPC, UserInfo stays null, so the request has no Receiver.
    /// NeededAmound keeps UInt64.MaxValue unless OpenForNpc supplies a value.
    /// </summary>
    private class Data {
        public bool IsNpc;
        public UserInfoCropped UserInfo;
        public KingdomLocation Location;
        public ulong NeededAmound = UInt64.MaxValue;
    }


    [UnityEngine.SerializeField]
    private Market_ResourcesHelpTabItem _itemPrefab;
    /// <summary>
    /// Tax percent shown in RateText; ActivateCore overwrites it from the TaxPercent boost
    /// divided by 10.
    /// </summary>
    private int _rate = 26;
    /// <summary>
    /// Tax part of the current selection: _selectedCount minus _totalBeSentValue.
    /// </summary>
    private ulong _rateValue;


    /// <summary>
    /// Sum of all row selections after any trimming in OnValueChanged.
    /// </summary>
    private ulong _selectedCount;
    /// <summary>
    /// Amount that arrives after the TaxPercent deduction.
    /// </summary>
    private ulong _totalBeSentValue;


    /// <summary>
    /// Cleared while a convoy request is pending, so a second send is ignored until the response
    /// arrives.
    /// </summary>
    private bool _enableSend;
    private bool _lockedToUpdate;

    /// <summary>
    /// Upper limit for _selectedCount, taken from the ResourceHelpCapacityValue boost and capped
    /// further for Data targets.
    /// </summary>
    private ulong _canSendCount;

    private SpeedContainer _speedContainer;
    private Data _data;

    #region binding

    [Bindable]
    private AsyncSprite PlayerIcon {
        // An NPC target always shows the level 1 NpcCitadel preview.
        get { return _data.IsNpc ? IconPreloader.LoadNpcPreview(KingdomCellObjectType.NpcCitadel, 1) : IconPreloader.LoadAvatar(_data.UserInfo.UserAvatarInfo); }
    }

    [Bindable]
    private string PlayerName {
        get { return _data.IsNpc ? ScriptLocalization.Get("C_CitadelNpc_Name") : _data.UserInfo.UserName; }
    }

    [Bindable]
    private bool IsNPC {
        get { return _data.IsNpc; }
    }

    [Bindable]
    private string TimerText {
        // Travel time from the user's location to the target at trade convoy speed.
        get { return _speedContainer.TimeRequired(Game.State.MapManager.Context.User.Location, _data.Location).ToTimerStr(true); }
    }

    [Bindable]
    private string SelectedValueText {
        get { return _selectedCount.ToCommaString(); }
    }

    [Bindable]
    [BindableDesc("Rate {0}%")]
    private string RateText(string localeId) {
        return string.Format(ScriptLocalization.Get(localeId), _rate);
    }

    [Bindable]
    private string RateValueText {
        get { return _rateValue.ToCommaString(); }
    }

    [Bindable]
    private string TotalBeSentValueText {
        get { return _totalBeSentValue.ToCommaString(); }
    }

    [Bindable]
    private bool SendButtonIsActive {
        get { return _totalBeSentValue != 0; }
    }

    [Bindable]
    private bool EnableSend {
        // Requires both a positive total and no pending request. The setter raises a change only
        // when the flag really changes.
        get { return _totalBeSentValue > 0 && _enableSend; }
        set {
            if(_enableSend == value) {
                return;
            }

            _enableSend = value;
            RaisePropertyChanged("EnableSend");
        }
    }

    #endregion

    /// <summary>
    /// ActivateCore accepts a Data object as data and applies the NPC cap from it.
    /// </summary>
    private void Open(Data data) {
        OpenWindow(data);
    }

    public void Open(UserInfoCropped userInfo) {
        Open(new Data {UserInfo = userInfo, Location = userInfo.UserLocation});
    }

    public void OpenForUser(UserInfoCropped userInfo) {
        Open(new Data {UserInfo = userInfo, Location = userInfo.UserLocation});
    }

    /// <summary>
    /// No UserInfo is set here, so PlayerIcon and PlayerName use the NPC branch.
    /// </summary>
    public void OpenForNpc(KingdomLocation location, ulong neededAmound) {
        Open(new Data {IsNpc = true, Location = location, NeededAmound = neededAmound});
    }

    protected override void ActivateCore(object data) {
        // Clears the pending-send flag and any previous selection before new listeners and limits
        // are set up.
        _enableSend = true;
        _lockedToUpdate = false;
        ResetResources();
        Game.State.Inventory.OnListenInventoryChanged(Lifetime, RefreshResources);
        _canSendCount = Game.State.BoostsBag.GetCurrentValue(BoostKind.ResourceHelpCapacityValue);
        _rate = (int) Game.State.BoostsBag.GetCurrentValue(BoostKind.TaxPercent);
        // Integer division; for example, a boost value of 260 gives a rate of 26.
        _rate /= 10;
        _speedContainer = SpeedContainer.GetTradeConvoySpeedContainer(Game.State.BoostsBag, Game.Data);

        // A raw UserInfoCropped is only wrapped, so no NPC cap is applied to the capacity.
        if(data is UserInfoCropped) {
            _data = new Data {UserInfo = (UserInfoCropped) data, Location = ((UserInfoCropped) data).UserLocation};
        }

        if(data is Data) {
            _data = (Data) data;
            const float extraNoise = 1.22f;
            // The cap is the needed amount plus its tax share scaled by 1.22, computed in float.
            // For example, needed 1000 at rate 26 gives 1000 + 26000 * 1.22 / 100 = 1317.2. A
            // capacity of 5000 is then clamped to 1317.
            var maxValue = _data.NeededAmound + (ulong) ((long) _data.NeededAmound* _rate) * extraNoise / 100;
            _canSendCount = (ulong) Mathf.Clamp(_canSendCount, 0, maxValue);
        }

        FillResources();
        MakeBindReadyAndRebindAll();
    }

    /// <summary>
    /// Ignored while ResetResources zeroes the rows, because the item setters may call back here.
    /// </summary>
    private void OnValueChanged(Market_ResourcesHelpTabItem sender) {
        if(_lockedToUpdate) { return; }
        _selectedCount = 0;
        var items = new List<Market_ResourcesHelpTabItem>();
        _itemsContainer.GetComponentsInChildren(items);
        foreach(var item in items) {
            _selectedCount += item.SelectedValue;
        }

        // The excess is spread evenly over the other non-zero rows in child order, never taking
        // more than a row holds. For example, with capacity 100, the sender at 80, A at 30 and B
        // at 20, the excess is 30. A loses 30/2 = 15, then B loses 15/1 = 15, which leaves exactly
        // 100. SetSliderValue keeps the trimmed rows from calling back into this method.
        if(_selectedCount > _canSendCount) {
            ulong chanked = 0;
            ulong itemsCount = (ulong) items.FindAll(i => i.SelectedValue > 0 && i != sender).Count;
            foreach(var item in items) {
                var newSum = _selectedCount - _canSendCount;
                var unit = (ulong) (newSum/Mathf.Clamp(itemsCount - chanked, 0.0f, UInt64.MaxValue));
                if(item != sender && item.SelectedValue > 0) {
                    var lastSum = (ulong) Mathf.Clamp(unit, 0, item.SelectedValue);
                    _selectedCount -= lastSum;
                    item.SetSliderValue(item.SelectedValue - lastSum);
                    chanked++;
                }
                if(_selectedCount <= _canSendCount) {
                    break;
                }
            }
        }

        // The boosts bag computes the post-tax amount, and the difference becomes the tax shown in
        // RateValueText.
        _totalBeSentValue = Game.State.BoostsBag.TrueDecreaseByPercent(_selectedCount, BoostKind.TaxPercent);
        _rateValue = _selectedCount - _totalBeSentValue;
        RebindAll();
    }

    public void SendResources() {
        if(!EnableSend) { return; }

        // Sending is blocked until the server answers or nothing is found to send.
        EnableSend = false;


        var items = new List<Market_ResourcesHelpTabItem>();
        _itemsContainer.GetComponentsInChildren(items);

        List<ResourceWithAmount> rsA = new List<ResourceWithAmount>();

        foreach(var item in items) {
            // Rows with nothing selected are left out of the request.
            if(item.SelectedValue == 0) { continue; }
            rsA.Add(new ResourceWithAmount {
                ResourceType = item.ResourceType,
                Amount = item.SelectedValue
            });
        }

        if(rsA.Count == 0) {
            EnableSend = true;
            return;
        }

        var request = new StartTradeConvoyRequest {
            Receiver = _data.UserInfo == null ? null : _data.UserInfo.UserId,
            Destination = new MarchDestination {Location = _data.Location},
            Resources = new ResourcesAmount { Resources = rsA }
        };
        Game.State.MapManager.Context.UserMarches.StartTradeConvoyMarch(request)
            .Then(response => {
                EnableSend = true;

                // On success the selection is cleared. Otherwise a march-limit popup is shown and
                // the selection is kept.
                if(response.Result) {
                    ResetResources();
                } else {
                    Game.UI.OpenPopup(PopupId.OkDialogPopUp, new OkContent.Data {Content = I2.Loc.ScriptLocalization.MarchLimitReached});
                }
            });
    }



    private void RefreshResources(InventoryItems list) {
        // Inventory changes without any resource item are ignored.
        if(!list.Items.Any(item => item.IsResource())) {
            return;
        }

        var items = new List<Market_ResourcesHelpTabItem>();
        _itemsContainer.GetComponentsInChildren(items);

        // Each row re-reads its owned count and lowers its selection if needed.
        foreach(var item in items) {
            item.RefreshMaxResourses();
        }

    }

    /// <summary>
    /// The lock makes OnValueChanged return early while rows are zeroed, so the totals are reset
    /// here once instead.
    /// </summary>
    private void ResetResources() {
        _lockedToUpdate = true;
        var items = new List<Market_ResourcesHelpTabItem>();
        _itemsContainer.GetComponentsInChildren(items);

        foreach(var item in items) {
            item.SelectedValue = 0;
        }
        _lockedToUpdate = false;
        _selectedCount = 0;
        _totalBeSentValue = 0;
        _rateValue = 0;
        RebindAll();
    }
}
