/*
 * A list entry that shows one satellite's state and lets the player act on it. Every bindable
 * property is computed fresh from the public SatelliteData record each time the binding base class
 * rebinds, so the entry updates by replacing that record through OnSatelliteChanged and then
 * rebinding. OnSatelliteChanged also resets the countdown timer state and rebuilds the reward and
 * price widgets. OpenDetailedView and CloseDetailedView share one open flag and animate the
 * expandable panel. MakeChoice and DeleteSatellite send RPCs, and a resolved check closes the
 * panel again.
 */
using System;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Scripts;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;
using Binding;
using DG.Tweening;
using frame8.Logic.Misc.Other.Extensions;
using I2.Loc;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.ResourceSystem;
using MelteLio.StrategyX.Common.Utils;
using Map.Utils;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;

namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Components.GUI
{
    public class SatelliteItem : APropertyBindableBehaviour
    {
        #region Status flags

        /// <summary>
        /// Computed by the static GetStatus from ownership, siege and event data; StatusText and
        /// StatusColor both switch on it.
        /// </summary>
        public enum SatelliteStatus { Captured, Capturing, Defending, Event }

        #endregion


        #region public fields, properties

        /// <summary>
        /// One tint per SatelliteStatus value, picked in StatusColor; any status outside the switch
        /// falls back to the captured color.
        /// </summary>
        [SerializeField] private Color _capturedStatusColor;
        [SerializeField] private Color _capturingStatusColor;
        [SerializeField] private Color _defendingStatusColor;
        [SerializeField] private Color _eventStatusColor;

        [SerializeField] private Transform _arrow;
        [SerializeField] private Image _pgBarImage;
        [SerializeField] private Transform _rewardContainer;
        [SerializeField] private GenericItemWidget _rewardPrefab;
        [SerializeField] private Transform _priceContainer;
        [SerializeField] private GenericItemWidget _pricePrefab;
        [SerializeField] [Header("For anims")] private CanvasGroup _detailedInfo;
        [SerializeField] private CanvasGroup _frame;
        [SerializeField] private ScalableVerticalLayoutGroup _verticalLayout;
        [SerializeField] private LayoutElement _layoutElement;
        [SerializeField] private AnimationCurve _detailInfoOpenCurve;
        [SerializeField] private GenericItemHint _hintPrefab;

        /// <summary>
        /// Every bindable getter reads this without a null check, so it must be assigned before any
        /// rebind runs.
        /// </summary>
        public RpcSatelliteData SatelliteData;

        #region Bindable properties

        [Bindable]
        private AsyncSprite Icon
        {
            get
            {
                return IconPreloader.LoadIcon(SatelliteData);
            }
        }

        [Bindable]
        private string LevelText
        {
            get { return SatelliteData.Level.ToString(); }
        }

        [Bindable]
        private bool IsDetailedViewOpen
        {
            get { return _isDetailedViewOpen; }
        }

        [Bindable]
        private bool CanShowDetailedView
        {
            get { return HasEvent; }
        }

        [Bindable]
        private string ProgressBarText
        {
            get
            {
                // The getter has a side effect: it pushes ProgressValue into the "slider"
                // parameter of the bar material on every rebind. That material is cloned per item
                // in Init, so one entry's bar does not move the others.
                _pgBarImage.material.SetFloat("slider", ProgressValue);
                return TimeLeft.ToTimeString(false);
            }
        }

        [Bindable]
        public float ProgressValue
        {
            get
            {
                // Elapsed fraction of the timer, clamped to 0..1. Example: duration 3600 s and
                // TimeLeft 2700 s give 1 - 0.75 = 0.25. Once TimeLeft goes negative after the
                // deadline, the clamp holds it at 1.
                return
                    Mathf.Clamp01(1f - (float)TimeLeft / _timerDuration);
            }
        }

        [Bindable]
        private string InfoText
        {
            get
            {
                // Captured status only occurs with no current event (see GetStatus), so this shows
                // the next-event caption. Event status shows the deadline caption, and any
                // satellite under siege shows the capturing label.
                if (SatelliteData.CurrentEvent == null && GetStatus() == SatelliteStatus.Captured)
                    return ScriptLocalization.SatelliteNextEvent_Text;
                if((SatelliteData.CurrentEvent != null && GetStatus() == SatelliteStatus.Captured) ||GetStatus() == SatelliteStatus.Event)
                    return ScriptLocalization.SatelliteDeadline_Text;
                if(SatelliteData.SiegeData != null)
                    return ScriptLocalization.SatelliteStatus_Capturing;
                return string.Empty;
            }
        }

        [Bindable]
        private string ShortActionText
        {
            get
            {
                if (SatelliteData.CurrentEvent != null)
                {
                    // The localization key is built from the enum member name, so Trade resolves
                    // to "SatelliteShort_Trade"; each event type needs a matching key.
                    string typeText = ((SatelliteEventType) GetEventDesc().SatelliteEventType).ToString();
                    return ScriptLocalization.Get("SatelliteShort_" + typeText);
                }
                return string.Empty;
            }
        }

        [Bindable]
        private string CoordText
        {
            get { return SatelliteData.SatelliteLocation.ToTagString(); }
        }

        [Bindable]
        private string StatusText
        {
            get
            {
                switch (GetStatus())
                {
                    case SatelliteStatus.Captured:
                        return ScriptLocalization.SatelliteStatus_Captured;
                    case SatelliteStatus.Event:
                        // Event status is still shown as captured, because an event only arises on
                        // a player-owned satellite with no siege.
                        return ScriptLocalization.SatelliteStatus_Captured;
                    case SatelliteStatus.Capturing:
                        return ScriptLocalization.SatelliteStatus_Capturing;
                    case SatelliteStatus.Defending:
                        return ScriptLocalization.SatelliteStatus_Sieged;
                    default:
                        return ScriptLocalization.SatelliteStatus_Captured;
                }
            }
        }

        [Bindable]
        private string GoldPerHour
        {
            get { return Game.Data.GetSatelliteDescriptor(SatelliteData.Level).GoldPerHour.ToString(); }
        }
		
        [Bindable]
        private string CollectedGold
        {
            get { return GetCollectedGold() + " / " + Game.Data.GetSatelliteDescriptor(SatelliteData.Level).SatelliteMaxDeposit; }
        }
		
        [Bindable]
        private bool ShowDeleteButton
        {
            get { return MapUtility.IsPlayer(SatelliteData.Owner); }
        }

        [Bindable]
        private string BonusText
        {
            get
            {

                // Takes the first boost in the current snapshot whose provider is this satellite;
                // boosts from providers with no satellite id are skipped.
                var bonus = Game.State.BoostsBag.GetExtendedCurrentBoostSnapshot(true).Boosts.FirstOrDefault(b =>
                {
                    if (b.BoostWithProvider.ProviderId.SatelliteId == null) return false;
                    return b.BoostWithProvider.ProviderId.SatelliteId.Id.Equals(SatelliteId);
                });
                // The boost value is divided by 10 before formatting, so a value of 150 is shown
                // as 15 in the localized template.
                if (bonus != null && bonus.BoostWithProvider != null)
                    return string.Format(
                        ScriptLocalization.Get("SatelliteBonus_" + bonus.BoostWithProvider.BoostKind),
                        bonus.Value / 10f);

                return string.Empty;
            }
        }

        [Bindable]
        private bool ShowBonus
        {
            get { return !BonusText.IsNullOrEmpty(); }
        }

        [Bindable]
        private Color StatusColor
        {
            get
            {
                switch (GetStatus())
                {
                    case SatelliteStatus.Captured:
                        return _capturedStatusColor;
                    case SatelliteStatus.Capturing:
                        return _capturingStatusColor;
                    case SatelliteStatus.Defending:
                        return _defendingStatusColor;
                    case SatelliteStatus.Event:
                        return _eventStatusColor;
                    default:
                        return _capturedStatusColor;
                }
            }
        }

        [Bindable]
        private AsyncSprite EventImage
        {
            get
            {
                // Returns null when there is no event, so no sprite is requested. Any event type
                // not listed below uses the same sprite as Trade.
                if (!CanShowDetailedView) return null;
                switch ((SatelliteEventType)GetEventDesc().SatelliteEventType)
                {
                    case SatelliteEventType.Trade:
                        return IconPreloader.LoadExternalSprite("act_1");
                    case SatelliteEventType.Espionage:
                        return IconPreloader.LoadExternalSprite("act_7");
                    case SatelliteEventType.Uprising:
                        return IconPreloader.LoadExternalSprite("act_11");
                }
                return IconPreloader.LoadExternalSprite("act_1");
            }
        }

        [Bindable]
        private string DetailedEventText
        {
            get
            {
                if (SatelliteData.CurrentEvent != null)
                {
                    string typeText = ((SatelliteEventType)GetEventDesc().SatelliteEventType).ToString();
                    return ScriptLocalization.Get("SatelliteAction_" + typeText);
                }
                return string.Empty;
            }
        }

        [Bindable]
        private string PositiveActionButtonText
        {
            get
            {
                // Uprising events show a Claim caption; every other event type, and the no-event
                // case, shows Send.
                if (GetEventDesc() != null && GetEventDesc().SatelliteEventType == (int) SatelliteEventType.Uprising)
                    return ScriptLocalization.Claim;
                return ScriptLocalization.Send_Hint;
            }
        }

        [Bindable]
        private string NegativeActionButtonText
        {
            get
            {
                return ScriptLocalization.RejectButton_Text;
            }
        }

        [Bindable]
        private bool HasPrice
        {
            get
            {
                // Matches the branches of FillPrice: there is a price when either the resource
                // price or the army price is non-empty.
                return HasEvent && (GetEventDesc().EventPriceResources != null && !GetEventDesc().EventPriceResources.IsEmpty() ||
                       GetEventDesc().EventPriceArmy != null && !GetEventDesc().EventPriceArmy.IsEmpty());
            }
        }
        [Bindable]
        private bool HasReward
        {
            get
            {
                return HasEvent && !GetEventDesc().EventLootId.IsNullOrEmpty();
            }
        }
        [Bindable]
        public bool HasEvent
        {
            get { return SatelliteData.CurrentEvent != null; }
        }

        private long TimeLeft
        {
            // Seconds left. _startTime holds ticks, wrapped as LocalTicks, and _timerDuration
            // holds seconds, so the subtraction mixes the two only after converting the elapsed
            // span to seconds. The result goes negative after the deadline.
            get { return _timerDuration - Game.TimeSource.Now.Subtract(new LocalTicks(_startTime)).TotalSeconds; }
        }

        #endregion
		
        public int SatelliteId
        {
            get { return SatelliteData.SatelliteId; }
        }

        #region Private fields

        /// <summary>
        /// Toggled only by OpenDetailedView; CloseDetailedView reuses that toggle.
        /// </summary>
        private bool _isDetailedViewOpen;
        /// <summary>
        /// Ticks, set in OnSatelliteChanged. When neither timer branch there applies, this and
        /// _timerDuration keep their previous values.
        /// </summary>
        private long _startTime;
        private long _timerDuration;

        private Action<SatelliteItem> _onClickCallback;
        #endregion

        #endregion
        #region public behaviour

        public void Init(RpcSatelliteData data, Action<SatelliteItem> onClick)
        {
            // The data and timer are set up first; the binding system is made ready only at the
            // end, after the callback and the cloned material are in place.
            OnSatelliteChanged(data);
            _onClickCallback = onClick;
            _pgBarImage.material = new Material(_pgBarImage.material);
            _detailedInfo.alpha = 0f;
            // The detail panel starts hidden: transparent and collapsed to zero height, matching
            // the closed flag.
            _detailedInfo.transform.localScale = new Vector3(1, 0, 1);

            MakeBindReadyAndRebindAll();
        }

        public void OnSatelliteChanged(RpcSatelliteData data)
        {
            SatelliteData = data;

            // A siege takes priority over the event cooldown. The timer then runs from the siege
            // start over the siege length from the game constants.
            if (SatelliteData != null && SatelliteData.SiegeData != null)
            {
                _startTime = SatelliteData.SiegeData.StartedAt;
                // Convert.ToUInt32 on a double rounds to the nearest integer and throws
                // OverflowException for negative or too-large values.
                _timerDuration = Convert.ToUInt32(Game.Data.GetGameConsts().SatelliteSiegeTimeSpan.TotalSeconds);
            }
            else if (SatelliteData != null && SatelliteData.Owner != null && MapUtility.IsPlayer(SatelliteData.Owner))
            {
                _timerDuration = Convert.ToUInt32(Game.Data.GetGameConsts().SatelliteEventCooldown.TotalSeconds);

                // With no event running, the start is placed one cooldown before
                // NextSatelliteEvent, so the bar fills up exactly when the next event is due. With
                // an event running, it counts from the event's start.
                _startTime = SatelliteData.CurrentEvent == null
                    ? SatelliteData.NextSatelliteEvent - Game.Data.GetGameConsts().SatelliteEventCooldown.Ticks
                    : SatelliteData.CurrentEvent.ActionStartedAt;
            }
			
			// Both containers are rebuilt from scratch on every data change, because the event,
			// and so its loot and price, may have changed.
			FillReward();
            FillPrice();
            RebindAll();
        }

        public void Rebind()
        {
            RebindAll();
        }

        public void OnSatelliteLosted()
        {
            // Destroys the whole entry; callers must drop any reference they hold to it.
            Destroy(gameObject);
        }

        public void OpenDetailedView()
        {
            // Opening needs an event, but closing is always allowed, so a panel left open after
            // its event ends can still be collapsed.
            if (!CanShowDetailedView && !_isDetailedViewOpen) return;
            _isDetailedViewOpen = !_isDetailedViewOpen;
            // Each DOKill stops the running tweens on that target, so a fast second toggle
            // restarts cleanly instead of fighting the previous animation.
            _arrow.DOKill();
            // The arrow turns to +90 degrees about Z when open and to -90 when closed.
            _arrow.DORotate(Vector3.back * 90 * (_isDetailedViewOpen ? (-1) : 1), 0.3f).SetEase(Ease.InOutSine);
            _detailedInfo.DOKill();
            // The panel grows along Y while the layout group is refreshed on every tween update,
            // so entries below slide smoothly rather than jumping at the end.
            _detailedInfo.transform.DOScaleY(_isDetailedViewOpen ? 1 : 0, 0.3f).OnUpdate(_verticalLayout.UpdateGroup)
                .SetEase(_detailInfoOpenCurve);
            _detailedInfo.DOFade(_isDetailedViewOpen ? 1 : 0, 0.15f)
                .SetEase(_isDetailedViewOpen ? Ease.InOutCirc : Ease.InOutSine);
            _frame.DOKill();
            _frame.DOFade(_isDetailedViewOpen ? 1 : 0, 0.15f)
                .SetEase(_isDetailedViewOpen ? Ease.InOutCirc : Ease.InOutSine);
            // The callback fires only on opening; a null callback passed to Init would throw here.
            if (_isDetailedViewOpen) _onClickCallback(this);
            RebindAll();
        }

        public void CloseDetailedView()
        {
            if(_isDetailedViewOpen) OpenDetailedView();
        }

        public long GetCollectedGold()
        {
            // A zero claim time counts as nothing collected.
            if (SatelliteData.GoldLastClaimedAt == 0)
            {
                return 0;
            }
            long goldPerPeriod = (long)Game.Data.GetSatelliteDescriptor(SatelliteData.Level).GoldPerHour;
            var minutes = Game.TimeSource.Now.Subtract(new LocalTicks(SatelliteData.GoldLastClaimedAt)).TimeSpan.TotalMinutes;
            // Linear accrual from minutes since the last claim. Example: 120 gold per hour after
            // 30 minutes gives 30 * 120 / 60 = 60. The result is clamped to the level's maximum
            // deposit and then truncated to a whole number.
            var result = minutes * goldPerPeriod / 60;
            result = Mathf.Clamp((float) result, 0, Game.Data.GetSatelliteDescriptor(SatelliteData.Level).SatelliteMaxDeposit);
            return (long) result;
        }

        public void MakeChoice(bool isPositive)
        {
            SatelliteCheckResponse request = new SatelliteCheckResponse()
            {
                SatelliteId = SatelliteData.SatelliteId,
                Code = isPositive ? SatelliteCheckResponseCode.PositiveResponse : SatelliteCheckResponseCode.NegativeResponse
            };
            // The response is handled asynchronously. A false result means the choice could not be
            // paid and shows the error popup; the entry is rebound in either case.
            Game.Rpc.ResolveSatelliteCheck(request).Then(r =>
            {
                if (r.Result)
                {
                    // On success this closes the detail view if it was open.
                    CloseDetailedView();
                }
                else
                {
                    Game.UI.OpenPopup(PopupId.OkDialogPopUp,
                        new OkContent.Data()
                        {
                            Content = ScriptLocalization.SatelliteNoResArmy_Error
                        });
                }
                RebindAll();
            });
        }

        private void FillReward()
        {
            _rewardContainer.ClearChilds();
            // Returns after clearing when there is no event or its loot id has no known container,
            // which leaves the reward area empty.
            if (!HasEvent || !Game.Data.HasLootContainer(GetEventDesc().EventLootId)) return;
            foreach (var item in Game.Data.GetLootContainer(GetEventDesc().EventLootId).Slots)
            {
                var itemWidget = Instantiate(_rewardPrefab, _rewardContainer, false);
                itemWidget.Init(item);
                // Each handler captures its own slot (foreach creates a fresh variable per pass),
                // so each widget opens a hint for its own item, anchored to that widget.
                itemWidget.Click += () =>
                {
                    var hint = Instantiate(_hintPrefab);
                    hint.Show(new ItemId(item.InventoryItemId), itemWidget.transform);
                };
                itemWidget.gameObject.SetActive(true);
                itemWidget.MakeBindReadyAndRebindAll();
            }
        }

        private void FillPrice()
        {
            _priceContainer.ClearChilds();
            var data = GetEventDesc();
            if (!HasEvent) return;
            // Resource prices take precedence. The army price is shown only when no resource price
            // exists, even if both are set.
            if (GetEventDesc().EventPriceResources != null && !GetEventDesc().EventPriceResources.IsEmpty())
            {
                foreach (var item in GetEventDesc().EventPriceResources.Items)
                {
                    var itemWidget = Instantiate(_pricePrefab, _priceContainer, false);
                    itemWidget.Init(item, false);
                    itemWidget.Click += () =>
                    {
                        var hint = Instantiate(_hintPrefab);
                        hint.Show(new ItemId(item.Itemid), itemWidget.transform);
                    };
                    itemWidget.gameObject.SetActive(true);
                    itemWidget.MakeBindReadyAndRebindAll();
                }
            }
            else if (GetEventDesc().EventPriceArmy != null && !GetEventDesc().EventPriceArmy.IsEmpty())
            {
                foreach (var item in GetEventDesc().EventPriceArmy.Troops)
                {
                    var itemWidget = Instantiate(_pricePrefab, _priceContainer, false);
                    // Troop costs are shown as inventory items whose id is the unit type name.
                    // Unlike resources, they get no click hint.
                    itemWidget.Init(new InventoryItem() { Count = item.Amount, Itemid = item.CombatUnitType.ToString() }, false);
                    itemWidget.gameObject.SetActive(true);
                    itemWidget.MakeBindReadyAndRebindAll();
                }
            }
        }

        #endregion

        #region Private funcs

        private SatelliteStatus GetStatus()
        {
            return GetStatus(SatelliteData);
        }

        /// <summary>
        /// The decision order matters. Owned with no siege gives Event or Captured. Owned and
        /// besieged by someone else gives Defending. Unowned and besieged by the player gives
        /// Capturing. Everything else, including unowned with no siege, falls back to Event.
        /// </summary>
        public static SatelliteStatus GetStatus(RpcSatelliteData satelliteData)
        {

            if (satelliteData.Owner.IsPlayer() && satelliteData.SiegeData == null)
            {
                if (satelliteData.CurrentEvent != null)
                {
                    return SatelliteStatus.Event;
                }
                return SatelliteStatus.Captured;
            }
            // The first branch ruled out the owned case with no siege, so the owned check reads
            // SiegeData directly; an unowned outpost with no siege falls through to the fallback.
            if (satelliteData.Owner.IsPlayer() && !satelliteData.SiegeData.StartedBy.UserId.IsPlayer())
            {
                return SatelliteStatus.Defending;
            }
            if (!satelliteData.Owner.IsPlayer() && satelliteData.SiegeData != null && satelliteData.SiegeData.StartedBy.UserId.IsPlayer())
            {
                return SatelliteStatus.Capturing;
            }
            return SatelliteStatus.Event;
        }

        private SatelliteEventDescriptor GetEventDesc()
        {
            if (SatelliteData.CurrentEvent == null) return null;
            // Null when no event is running. Callers that read descriptor fields directly first
            // check HasEvent or CurrentEvent.
            return Game.Data.GetSatelliteEventDescriptor(SatelliteData.CurrentEvent.SatelliteActionId);
        }

        public void GotoCoordinate()
        {
            SatelliteData.SatelliteLocation.Open();
        }

        public void DeleteSatellite()
        {
            // The removal RPC is sent only when the player accepts the confirmation. The entry
            // itself is not destroyed here; OnSatelliteLosted does that.
            Game.UI.OpenPopup(PopupId.YesNoDialogPopUp, new YesNoContent.Data()
            {
                Content = ScriptLocalization.Get("SatelliteRemoveWarning"),
                Title = ScriptLocalization.warning,
                AcceptEvent = new UnityAction(() =>
                {
                    Game.Rpc.RemoveSatellite(new SatelliteId() {Id = SatelliteData.SatelliteId});
                })
                
            });
        }

        #endregion


    }
}
