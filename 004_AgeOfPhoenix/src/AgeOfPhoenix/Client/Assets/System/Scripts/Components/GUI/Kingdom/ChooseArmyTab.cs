/*
 * Lets the player pick troops from the city army to send toward a target location, and sends the
 * matching request for attack, spy, reinforcement, joint attack or campaign action. The Open*
 * entry points check eligibility and build a Data record holding the march kind and a unit-type
 * filter, then pass it to OpenWindow; ActivateCore then resets per-opening state and subscribes to
 * cell, boost and army changes for the tab's Lifetime. Every slider change runs UpdateState, which
 * rebuilds _currentArmyState from the items, recomputes mining and speed stats, and trims
 * selections to the headcount caps in CheckAllHeadcounts. Attack fetches the target cell, may ask
 * the player to confirm losing the shield, and StartAttack then sends the request; UpdateCanAttack
 * closes the UI or shows the error. Selections are saved to UI history data on deactivation and
 * restored when the history moves back.
 */
using Binding;
using System.Collections.Generic;
using UnityEngine;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts.Analytics;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.ResourceSystem;
using MelteLio.StrategyX.Common.Utils;
using Map.Objects;
using Map.Utils;
using System;
using I2.Loc;
using System.Linq;
using MelteLio.StrategyX.Common.GD;
using UnityEngine.UI;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Kingdom
{
    /// <summary>
    /// Most bindable getters read _data, so they only give meaningful values once ActivateCore has
    /// assigned it.
    /// </summary>
    public class ChooseArmyTab : ATab
    {
        /// <summary>
        /// Where this tab stands in the ChooseArmy window (UIPrefabsConfig), for GetTab.
        /// </summary>
        public enum Tabs
        {
            Regular,
        }

        /// <summary>
        /// Everything one opening of the tab needs: the target, march kind, which unit types may be
        /// chosen, and optional ids that StartAttack and GetTargetId use to address the request.
        /// Fields left unset keep their defaults; for example a SatelliteId of 0 is treated by
        /// GetTargetId as no satellite.
        /// </summary>
        private class Data
        {
            public KingdomLocation Target;
            public MarchKind Kind;
            /// <summary>
            /// Filters the city army for both the list and ChooseAll; for example attacks exclude
            /// Spies while spy marches allow only Spies.
            /// </summary>
            public Predicate<CombatUnitType> Predicate;
            public JointAttackStartSpan JointAttackStartSpan;
            public MarchId JointAttackMarchId;
            public UserId UserId;
            public AllianceHallId HallId;
            public int SatelliteId;
            /// <summary>
            /// When non-null the tab is in campaign mode: the hero widget is not initialised,
            /// MaxHeadcount comes from _customMaxHeadcount, UpdateState skips speed and capacity
            /// stats, and StartAttack sends a campaign action instead of a march.
            /// </summary>
            public CampaignActOrQuestRequest CampaignSpendArmyRequest;
            /// <summary>
            /// Set by the campaign and NPC joint attack openers; GetTargetId and the joint attack
            /// request pass it on to the server.
            /// </summary>
            public bool IsNpc;
        }

        /// <summary>
        /// Generator kind for which Capacity shows the gold capacity instead of the general
        /// capacity.
        /// </summary>
        private const int GoldingFarmGeneratorKind = 6;

        [SerializeField] private HeroStateInfo _heroInfo;

        /// <summary>
        /// Slider items keyed by unit type, filled by SetupTroop as list entries are bound. It is
        /// null before the first activation and after Open, which makes ActivateCore skip
        /// SaveSelection; OnArmyStateChanged and ClearItemsAndRebindAll empty it so the next rebind
        /// repopulates it.
        /// </summary>
        private Dictionary<CombatUnitType, TroopSelectItem> _items;
        /// <summary>
        /// Target cell data captured by UpdateState; only used to choose between gold and general
        /// capacity.
        /// </summary>
        private KingdomCellObjectRpc _cellObj;

        /// <summary>
        /// Selection rebuilt by UpdateState from the items with a nonzero value. ActivateCore sets
        /// it to null, and the headcount getters report 0 until the first slider change.
        /// </summary>
        private ArmyState _currentArmyState;
        /// <summary>
        /// True while a request is outstanding, which keeps CanAttack false so the button can't
        /// send twice. It is cleared on a failed answer, on an unhandled march kind and on each
        /// activation.
        /// </summary>
        private bool _commandInProcess;
        private MarchMiningCharacteristics _marchMiningCharacteristics;
        private SpeedContainer _speedContainer;
        private Data _data;
        /// <summary>
        /// Headcount cap used in campaign mode, assigned by OpenCampaignSpendArmy after OpenWindow
        /// returns.
        /// </summary>
        private ulong _customMaxHeadcount;
        /// <summary>
        /// Chooses whether a successful request closes all UI or goes back one step. In this class
        /// only OpenReinforcementAllianceHall assigns it, so the value it sets carries over to
        /// later openings.
        /// </summary>
        private bool _closeAllUIOnSuccess = true;

        public ChooseArmyTab()
        {
        }

        [Bindable]
        public bool BeastsInArmy
        {
            get
            {
                // Campaign mode never shows the beast UI.
                if (_data.CampaignSpendArmyRequest != null)
                    return false;
                // True when any allowed city troop is a beast, whatever its amount.
                return AgeOfPhoenix.Client.Assets.System.Core.Game.State.UserArmy.CityArmy
                    .Where(troop => _data.Predicate(troop.CombatUnitType))
                    .Any(troop => troop.CombatUnitType.Kind == CombatUnitKind.Beasts);
            }
        }

        [Bindable]
        private bool ShowHeroButton
        {
            // The hero option is hidden while the hero is already marching, and in campaign mode.
            get { return !_heroInfo.InMarch && _data.CampaignSpendArmyRequest == null; }
        }

        [Bindable]
        public bool IsCampaignSpendArmy
        {
            get { return _data.CampaignSpendArmyRequest != null; }
        }

        [Bindable]
        public ulong MaxHeadcount
        {
            get
            {
                if (_data.CampaignSpendArmyRequest != null)
                    return _customMaxHeadcount;
                // Capacity comes from boosts and depends on whether the hero is chosen, so
                // toggling the hero changes the cap.
                return (ulong) AgeOfPhoenix.Client.Assets.System.Core.Game.State.BoostsBag.GetMarchCapacity(_heroInfo.IsHeroChosen);
            }
        }

        [Bindable]
        public string HeadcountText
        {
            get { return string.Format("{0}/{1}", Headcount.ToCommaString(), MaxHeadcount.ToCommaString()); }
        }

        [Bindable]
        public ulong Headcount
        {
            get
            {
                // Raw unit count with beasts counted by amount, not by size.
                return _currentArmyState == null ? 0 : _currentArmyState.Troops.Sum(troop => troop.Amount);
            }
        }

        [Bindable]
        public ulong HeadcountWithoutBeasts
        {
            get
            {
                // Non-beast count only; CheckAllHeadcounts compares this against MaxHeadcount, so
                // beasts do not use up march capacity.
                return _currentArmyState == null
                    ? 0
                    : _currentArmyState.Troops
                        .Where(t => t.CombatUnitType.Kind != CombatUnitKind.Beasts)
                        .Sum(t => t.Amount);
            }
        }

        [Bindable]
        public string HeadcountWithoutBeastsText
        {
            get
            {
                return string.Format("{0}/{1}", HeadcountWithoutBeasts.ToCommaString(), MaxHeadcount.ToCommaString());
            }
        }

        [Bindable]
        public ulong BeastsMaxHeadcount
        {
            get
            { return AgeOfPhoenix.Client.Assets.System.Core.Game.State.BoostsBag.GetCurrentValue(BoostKind.BeastsMaxSizeInMarchValue); }
        }
        [Bindable]
        public string BeastsHeadcountText
        {
            get { return string.Format("{0}/{1}", BeastsHeadcount.ToCommaString(), BeastsMaxHeadcount.ToCommaString()); }
        }

        [Bindable]
        public ulong BeastsHeadcount
        {
            get
            {
                // Beasts are weighted by their descriptor Size, so 3 beasts of size 5 count as 15
                // against BeastsMaxHeadcount.
                return _currentArmyState == null
                    ? 0
                    : _currentArmyState.Troops
                        .Where(t => t.CombatUnitType.Kind == CombatUnitKind.Beasts)
                        .Sum(t => t.Amount * Game.Data.GetDescriptorForCombatUnit(t.CombatUnitType).Size);
            }
        }

        [Bindable]
        public string RemainTime
        {
            get
            {
                // Shows zero time until UpdateState has built a speed container for a nonempty
                // selection.
                return _speedContainer == null || _currentArmyState == null || _currentArmyState.Count == 0
                    ? TimeSpan.Zero.ToTimeString()
                    : _speedContainer.TimeRequired(Game.State.MapManager.Context.User.Location, _data.Target).ToTimeString();
            }
        }

        [Bindable]
        public string Capacity
        {
            get
            {
                // Shows "0" until UpdateState has captured the cell and the mining stats, which
                // never happens in campaign mode.
                return _cellObj == null || _marchMiningCharacteristics == null
                    ? "0"
                    : _cellObj.GeneratorKind == GoldingFarmGeneratorKind
                        ? _marchMiningCharacteristics.GoldCapacity.ToCommaString()
                        : _marchMiningCharacteristics.Capacity.ToCommaString();
            }
        }

        [Bindable]
        public bool CanAttack
        {
            // Disabled while a request is outstanding or while nothing is selected.
            get { return !_commandInProcess && (Headcount > 0 || BeastsHeadcount != 0); }
        }

        [Bindable]
        public bool IsFull
        {
            get
            {
                // Campaign mode never reports full.
                if (_data.CampaignSpendArmyRequest != null)
                    return false;
                // Full when the selection exactly reaches the cap, or below that when it equals
                // the Count of an ArmyState built from every allowed city troop.
                if (MaxHeadcount == Headcount)
                    return true;
                var troops = new List<Troop>();
                troops.AddRange(AgeOfPhoenix.Client.Assets.System.Core.Game.State.UserArmy.CityArmy
                    .Where(troop => _data.Predicate(troop.CombatUnitType)));
                var userArmy = new ArmyState {Troops = troops};
                return (int) Headcount == (int) userArmy.Count;
            }
        }


        [Bindable]
        public Collection Troops
        {
            // A new collection is built on each read; binding it calls SetupTroop for each entry.
            get { return new Collection(GetList()); }
        }


        public int MarchSpeed
        {
            // Needs a nonempty selection, since _speedContainer stays null otherwise.
            get { return (int) _speedContainer.TimeRequired(Game.State.MapManager.Context.User.Location, _data.Target).TotalSeconds; }
        }

        public void ChooseHero(bool choose)
        {
            // Changes the hero flag and rebinds the hero widget; the stats are recomputed when the
            // widget raises ChooseStateChanged.
            _heroInfo.IsHeroChosen = choose;
            _heroInfo.MakeBindReadyAndRebindAll();
        }

        private List<Troop> GetList()
        {
            var troops = AgeOfPhoenix.Client.Assets.System.Core.Game.State.UserArmy.CityArmy
                .Where(troop => _data.Predicate(troop.CombatUnitType)).ToList();
            // Same order as ChooseAll, by kind and then tier, so the list order matches the order
            // in which ChooseAll fills slots.
            return troops.OrderBy(t => t.CombatUnitType.Kind).ThenBy(t => t.CombatUnitType.GetTier()).ToList();
        }

        public void Open(KingdomLocation target, MarchKind marchKind, Predicate<CombatUnitType> predicate)
        {
            Open(target, marchKind, predicate, null);
        }

        /// <summary>
        /// Shared opener: checks that troops and a march slot are available, scrolls the list to
        /// the top, and drops the old item map so ActivateCore doesn't save the previous selection
        /// into this opening's history.
        /// </summary>
        public void Open(KingdomLocation target, MarchKind marchKind, Predicate<CombatUnitType> predicate,
            UserId userId, AllianceHallId hallId = null,
            JointAttackStartSpan jointAttackStartSpan = JointAttackStartSpan.Immediately)
        {
            if (!CheckForAbility(predicate, marchKind)) return;
            ResetScrollPosition();
            _items = null;
            OpenWindow(new Data
            {
                Target = target,
                Kind = marchKind,
                Predicate = predicate,
                UserId = userId,
                HallId = hallId,
                JointAttackStartSpan = jointAttackStartSpan
            });
        }

        private bool CheckForAbility(Predicate<CombatUnitType> predicate, MarchKind marchKind = MarchKind.ArmyMarch)
        {
            // Needs at least one allowed troop with a nonzero amount; otherwise the popup text
            // depends on whether this is a reinforcement.
            var canAttack =
                AgeOfPhoenix.Client.Assets.System.Core.Game.State.UserArmy.CityArmy.Any(
                    troop => troop.Amount > 0 && predicate(troop.CombatUnitType));
            if (!canAttack)
            {
                Game.UI.OpenPopup(PopupId.OkDialogPopUp, new OkContent.Data {Content = GetTextForPopup(marchKind)});
                return false;
            }

            // Blocks when active marches already reach the boost limit; for example a limit of 3
            // with 3 marches out shows the limit popup.
            if (AgeOfPhoenix.Client.Assets.System.Core.Game.State.BoostsBag.GetCurrentValue(BoostKind.MarchesNumberValue) <= (ulong)Game.State.MapManager.Context.UserMarches.Count)
            {
                Game.UI.OpenPopup(PopupId.OkDialogPopUp,
                    new OkContent.Data {Content = ScriptLocalization.MarchLimitReached});
                return false;
            } 

            return true;
        }

        protected void ResetScrollPosition(bool isVerticalScroll = true)
        {
            var sv = GetComponentInChildren<ScrollRect>();
            if (sv != null)
            {
                // For a ScrollRect, (0,1) is the top, and zero is the start of a horizontal list.
                sv.normalizedPosition = isVerticalScroll ? Vector2.up : Vector2.zero;
            }
        }

        private string GetTextForPopup(MarchKind marchKind)
        {
            switch (marchKind)
            {
                case MarchKind.ReinforcingMarch:
                    return ScriptLocalization.not_enough_army_reinforcement;
                default:
                    return ScriptLocalization.not_enough_army;
            }
        }

        public void OpenAttack(KingdomLocation target)
        {
            // Attacks may use every kind except spies, beasts included.
            Open(target, MarchKind.ArmyMarch, unitType => unitType.Kind != CombatUnitKind.Spies);
        }

        public void OpenAttackAllianceHall(KingdomLocation target, AllianceHallId hallId)
        {
            Open(target, MarchKind.ArmyMarch, unitType => unitType.Kind != CombatUnitKind.Spies, null, hallId);
        }

        public void OpenSpy(KingdomLocation target)
        {
            Open(target, MarchKind.SpyMarch, unitType => unitType.Kind == CombatUnitKind.Spies);
        }

        public void OpenSpyAllianceHall(KingdomLocation target, AllianceHallId hallId)
        {
            Open(target, MarchKind.SpyMarch, unitType => unitType.Kind == CombatUnitKind.Spies, null, hallId);
        }

        /// <summary>
        /// Reinforcements exclude beasts but allow spies.
        /// </summary>
        public void OpenReinforcement(KingdomLocation target, UserId userId)
        {
            Open(target, MarchKind.ReinforcingMarch, unitType => unitType.Kind != CombatUnitKind.Beasts, userId);
        }

        public void OpenReinforcementSatellite(KingdomLocation target, int satelliteId)
        {
            // Unlike the other openers this skips CheckForAbility and the scroll reset and keeps
            // _items, so ActivateCore saves the current selection first. The filter allows beasts
            // and excludes spies.
            OpenWindow(new Data
            {
                Target = target,
                Kind = MarchKind.ReinforcingMarch,
                Predicate = unitType => unitType.Kind != CombatUnitKind.Spies,
                SatelliteId = satelliteId
            });
        }

        public void OpenReinforcementAllianceHall(KingdomLocation target, AllianceHallId hallId, bool closeAllUIOnSuccess=true)
        {
            // Set before Open, so the choice stays in force even when Open returns early.
            _closeAllUIOnSuccess = closeAllUIOnSuccess;
            Open(target, MarchKind.ReinforcingMarch, unitType => unitType.Kind != CombatUnitKind.Beasts, null, hallId);
        }

        public void OpenJoinToJointAttack(KingdomLocation target, MarchId jointAttackMarchId)
        {
            Predicate<CombatUnitType> predicate =
                unitType => unitType.Kind != CombatUnitKind.Spies && unitType.Kind != CombatUnitKind.Beasts;
            // The default march kind gives the generic not-enough-army text.
            if (!CheckForAbility(predicate)) return;
            OpenWindow(new Data
            {
                Target = target,
                Kind = MarchKind.JointAttackParticipantMarch,
                Predicate = predicate,
                JointAttackMarchId = jointAttackMarchId
            });
        }

        public void OpenCampaignSpendArmy(KingdomLocation target, CampaignActOrQuestRequest req, ulong maxHeadcount)
        {
            Predicate<CombatUnitType> predicate =
                unitType => unitType.Kind != CombatUnitKind.Spies && unitType.Kind != CombatUnitKind.Beasts;
            if (!CheckForAbility(predicate)) return;
            OpenWindow(new Data
            {
                Target = target,
                CampaignSpendArmyRequest = req,
                Kind = MarchKind.ReinforcingMarch,
                Predicate = predicate,
                IsNpc = true,
            });
            // The cap is stored after OpenWindow, and MaxHeadcount reads it on every access.
            _customMaxHeadcount = maxHeadcount;
        }

        public void OpenNpcJointAttack(KingdomLocation target, JointAttackStartSpan jointAttackStartSpan)
        {
            Predicate<CombatUnitType> predicate =
                unitType =>  unitType.Kind != CombatUnitKind.Spies && unitType.Kind != CombatUnitKind.Beasts;
            // NPC joint attacks start as JoinAttackMarch, which StartAttack turns into an
            // InitiateJointAttack request.
            if (!CheckForAbility(predicate, MarchKind.JoinAttackMarch))
                return;
            OpenWindow(new Data
            {
                Target = target,
                Kind = MarchKind.JoinAttackMarch,
                Predicate = predicate,
                IsNpc = true,
                JointAttackStartSpan = jointAttackStartSpan,
            });
        }

        /// <summary>
        /// The order matters. The previous selection is saved before _data and _items are replaced;
        /// stats are cleared so values from the previous target aren't shown; handlers subscribe
        /// with Lifetime so they end with the activation; and RestoreSelection runs after the
        /// rebind, since it only sets values on items already in _items. Saved values are restored
        /// only when the history moves back.
        /// </summary>
        protected override void ActivateCore(object data)
        {
            if (_items != null)
                SaveSelection();
            _data = (Data) data;
            // Zeroes the sliders of the items kept from the previous activation before the map is
            // replaced.
            ResetTroops();
            _items = new Dictionary<CombatUnitType, TroopSelectItem>();
            _commandInProcess = false;
            _currentArmyState = null;
            _marchMiningCharacteristics = null;
            _speedContainer = null;

            ParentWindow.SetTitle(_data.Kind.ToString());
            if (_data.CampaignSpendArmyRequest == null)
            {
                _heroInfo.Init(_data.Target, Lifetime);
                // A plain event not tied to Lifetime, so DeactivateCore must unsubscribe it.
                _heroInfo.ChooseStateChanged += OnChooseStateChanged;
            }

            Game.State.MapManager.Context.CurrentKingdom.Grid.SubscribeOnCellChanged(Lifetime, OnCellObjChanged);

            AgeOfPhoenix.Client.Assets.System.Core.Game.State.BoostsBag.ListenBoostChange(Lifetime, OnBoostsChanged);

            AgeOfPhoenix.Client.Assets.System.Core.Game.State.UserArmy.ListenArmyChange(Lifetime, OnArmyStateChanged);

            MakeBindReadyAndRebindAll();
            if (!HistoryMovingForward)
                RestoreSelection();
        }

        private void ResetTroops()
        {
            if (_items == null)
                return;
            foreach (var item in _items)
            {
                if (item.Key.Kind == CombatUnitKind.Beasts)
                    item.Value.SetupValue(0, false);
                else
                {
                    item.Value.SetupValue(0, false);
                }
            }
        }

        protected override void DeactivateCore()
        {
            // Saved before ResetTroops, because after it every value is zero.
            SaveSelection();
            ResetTroops();
            _heroInfo.ChooseStateChanged -= OnChooseStateChanged;
        }

        private void OnBoostsChanged(SimpleBoostsList boosts)
        {
            // Only capacity boosts matter here, because they change MaxHeadcount and may make
            // CheckAllHeadcounts trim the selection.
            if (boosts.Boosts.Exists(boost => (boost.Kind == BoostKind.MarchCapacityValue ||
                                               boost.Kind == BoostKind.HeroMarchCapacity)))
                UpdateState();
        }

        private void OnCellObjChanged(MapPoint cell)
        {
            // A change to the target cell can change its generator kind, which Capacity depends
            // on.
            if (cell == _data.Target)
                UpdateState();
        }

        private void OnChooseStateChanged(bool value)
        {
            _heroInfo.IsHeroChosen = value;
            UpdateState();
        }

        private void OnArmyStateChanged(CityArmyChangedNotification armyDelta)
        {
            // Items are dropped and the list is rebound so the sliders reflect the new city
            // amounts.
            _items.Clear();
            RaisePropertyChanged("Troops");
            RaisePropertyChanged("IsFull");
        }

        private void ClearItemsAndRebindAll()
        {
            _items.Clear();
            RebindAll();
        }

        public void SetupTroop(GameObject gObj, object data, bool isNew)
        {
            var troop = (Troop) data;
            var troopSelectItem = gObj.GetComponent<TroopSelectItem>();
            if (isNew)
            {
                // Beasts and other units get separate handlers, but both only call UpdateState.
                if (troop.CombatUnitType.Kind == CombatUnitKind.Beasts)
                {
                    troopSelectItem.OnValueChanged += OnBeastCountChanged;
                }
                else
                {
                    troopSelectItem.OnValueChanged += OnTroopCountChanged;
                }
                troopSelectItem.Init(troop);
            }
            else troopSelectItem.Setup(troop);
            
            // Sliders are locked while a tutorial is running.
            troopSelectItem.EnableSlider = AgeOfPhoenix.Client.Assets.System.Core.Game.TutorialManager.TutorialInProgress ? false : true;
            // Assignment by key keeps one item per unit type when a list view is reused.
            _items[troop.CombatUnitType] = troopSelectItem;
        }

        private void OnTroopCountChanged(ulong count, long delta, SmartSlider slider)
        {
            UpdateState();
        }

        private void OnBeastCountChanged(ulong count, long delta, SmartSlider slider)
        {
            UpdateState();
        }

        /// <summary>
        /// Runs items, then ArmyState, then stats, then trimming, then rebind. Campaign mode skips
        /// the stats, so Capacity and RemainTime keep their defaults.
        /// </summary>
        private void UpdateState()
        {
            var troops = new List<Troop>();
            troops.AddRange(_items.Where(item => item.Value.Value != 0)
                .Select(item => new Troop(item.Key, item.Value.Value)));
            _currentArmyState = new ArmyState {Troops = troops};
            if (_data.CampaignSpendArmyRequest == null)
            {
                _marchMiningCharacteristics =
                    ArmyGatheringStatsCalculator.GetMarchMiningCharacteristics(
                        AgeOfPhoenix.Client.Assets.System.Core.Game.State.BoostsBag, _heroInfo.IsHeroChosen,
                        _currentArmyState, AgeOfPhoenix.Client.Assets.System.Core.Game.Data, null);
                _speedContainer = _currentArmyState.IsEmpty()
                    ? null
                    : new SpeedContainer(_currentArmyState, AgeOfPhoenix.Client.Assets.System.Core.Game.State.BoostsBag,
                        _heroInfo.IsHeroChosen, AgeOfPhoenix.Client.Assets.System.Core.Game.Data);
                var cellObj = Game.State.MapManager.Context.CurrentKingdom.Grid.Get(_data.Target);
                _cellObj = cellObj == null ? null : cellObj.Data;
            }
            CheckAllHeadcounts();
            // Clearing the map makes the rebind repopulate it through SetupTroop.
            ClearItemsAndRebindAll();
        }

        /// <summary>
        /// Trims the last selected non-beast item in dictionary order until the total fits.
        /// Example: cap 1000, total 1300, last item 500 gives 500 - 1300 + 1000 = 200, and the
        /// total becomes 1000. If the last item had only 200, then 1300 &gt; 1200, so it is set to
        /// zero and the loop moves to the next item.
        /// </summary>
        private void CheckAllHeadcounts()
        {
            var unusedBalanceHappend = false;
            while (HeadcountWithoutBeasts > MaxHeadcount)
            {
                if (_items.Count <= 0)
                    break;
                var findedLastNotDefaultUnitItem = _items.LastOrDefault(i =>
                    i.Key.Kind != CombatUnitKind.Beasts &&
                    i.Value.Value != 0);
                var itemToChange = findedLastNotDefaultUnitItem.Value;
                if (itemToChange == null)
                    break;
                if (HeadcountWithoutBeasts > itemToChange.Value + MaxHeadcount)
                    itemToChange.SetupValue(0);
                else
                    itemToChange.SetupValue(itemToChange.Value - HeadcountWithoutBeasts + MaxHeadcount);
                unusedBalanceHappend = (itemToChange.Value != 0);
            }
            
            var beastResearch = false;
            // Beasts are trimmed in size units. Example: cap 100, BeastsHeadcount 130, and the
            // last item has 10 beasts of size 5 (50 units), giving (50 - 130 + 100) / 5 = 4
            // beasts, so the headcount becomes 100. Integer division rounds down, so the result
            // can end below the cap.
            while (BeastsHeadcount > BeastsMaxHeadcount)
            {
                var findedLastNotDefaultBeastResearch = _items.Last(i =>
                    i.Key.Kind == CombatUnitKind.Beasts &&
                    i.Value.Value != 0);
                var itemToChange = findedLastNotDefaultBeastResearch.Value;
                if (itemToChange == null)
                    break;
                
                // Records that a beast item had to be trimmed; combined with the research fetched
                // as Tech100 being at level 0, this triggers the warning popup.
                beastResearch = itemToChange.Value != 0;

                var unitTroopCount = Game.Data.GetDescriptorForCombatUnit(itemToChange.UnitType).Size;
                if (BeastsHeadcount > itemToChange.Value * unitTroopCount + BeastsMaxHeadcount)
                    itemToChange.SetupValue(0);
                else
                    itemToChange.SetupValue((itemToChange.Value * unitTroopCount - BeastsHeadcount + BeastsMaxHeadcount) / unitTroopCount);
            }

            var beastLevel = AgeOfPhoenix.Client.Assets.System.Core.Game.State.ResearchLab.GetResearch("Tech100");
            if (beastResearch && beastLevel.Research.Level == 0)
            {
                // The warning is skipped when an OkContent popup is already in the UI history.
                if (!Game.UI.Manager.HistoryHasPopupType(typeof(OkContent)))
                {
                    Game.UI.OpenPopup(PopupId.OkDialogPopUp, new OkContent.Data
                    {
                        Title = ScriptLocalization.warning,
                        Content = ScriptLocalization.Get("BeastResearchPopupText"),
                    });
                }
            }

            RebindAll();
        }

        public void Attack()
        {
            // This is set after the beast check, so CanAttack stays true after its error.
            if (BeastsHeadcount > BeastsMaxHeadcount)
            {
                Game.UI.Manager.ShowError(ScriptLocalization.BeastMarchLimitReached);
                return;
            }
            // Locks the button before the asynchronous cell request, so a second tap can't send
            // another march.
            _commandInProcess = true;
            RaisePropertyChanged("CanAttack");

            // Fresh cell data is fetched so the shield check uses the cell's current owner and
            // occupant.
            Game.State.MapManager.Context.CurrentKingdom.Request.RequestCell(_data.Target)
                .Then(AlertShield);
        }

        /// <summary>
        /// isDefeat depends on the cell type: an alliance hall not held by the player's alliance; a
        /// generator with a march on it; a city of another alliance, or of the player's own
        /// alliance during a joint attack; a besieged satellite whose besieger is missing or is not
        /// the player's alliance; or an owned satellite that isn't friendly. The confirmation
        /// appears only while the user's shield is on.
        /// </summary>
        private void AlertShield(KingdomCellObjectRpc cell)
        {
            var needAlert = _data.Kind != MarchKind.Camp ||
                            _data.Kind != MarchKind.Mining ||
                            _data.Kind != MarchKind.ArmyMarch ||
                            _data.Kind != MarchKind.ReinforcingMarch;

            var isDefeat = false;

            switch ((KingdomCellObjectType) cell.ObjectType)
            {
                case KingdomCellObjectType.AllianceHall:
                    isDefeat = !Game.State.AlliancesManager.IsMyAlliance(cell.AllianceHallConqueror);
                    break;
                case KingdomCellObjectType.ResourceGenerator:
                    isDefeat = cell.MarchId != null;
                    break;
                case KingdomCellObjectType.UserCity:
                    isDefeat = !Game.State.AlliancesManager.IsMyAlliance(cell.CityAllianceId) ||
                               (Game.State.AlliancesManager.IsMyAlliance(cell.CityAllianceId) &&
                                (_data.Kind == MarchKind.JointAttackParticipantMarch ||
                                 _data.Kind == MarchKind.JoinAttackMarch));
                    break;
                case KingdomCellObjectType.SatelliteCity:
                    if (cell.SatelliteData.SiegeData != null)
                    {
                        isDefeat = cell.SatelliteData.SiegeData.BesiegerAllianceId == null ||
                                   !cell.SatelliteData.SiegeData.BesiegerAllianceId.Equals(Game.State.AlliancesManager.UserAllianceId);
                    }
                    else
                    {
                        isDefeat = !Game.State.SatelliteManager.IsFrendlySatellite(cell.SatelliteData) &&
                               cell.SatelliteData.Owner != null;    
                    }
                    break;
            }

            // The popup's Yes button starts the march. If the player declines, closing the popup
            // shows this tab again, and ActivateCore clears _commandInProcess.
            if (AgeOfPhoenix.Client.Assets.System.Core.Game.State.BoostsBag.IsShieldOn() && needAlert && isDefeat)
                Game.UI.OpenPopup(PopupId.YesNoDialogPopUp, new YesNoContent.Data
                {
                    Content = ScriptLocalization.loss_shield_warning,
                    Title = ScriptLocalization.warning,
                    YesText = ScriptLocalization.Yes,
                    NoText = ScriptLocalization.No,
                    AcceptEvent = () => StartAttack(cell)
                });
            else
                StartAttack(cell);
        }

        private void StartAttack(KingdomCellObjectRpc cell)
        {
            // Each march kind sends its own request, and every path either waits for an answer or
            // clears _commandInProcess.
            switch (_data.Kind)
            {
                case MarchKind.ArmyMarch:
                case MarchKind.SpyMarch:
                    // Tutorial targets skip the server and report success through a local BoolAck.
                    if (Game.State.MapManager.Tutorial.CheckForTutorial(_data.Target))
                    {
                        Game.UI.Manager.NotifyOnTutorialAction("Attack");
                        UpdateCanAttack(new BoolAck() { Result = true });
                    }
                    else
                    {
                        Game.State.MapManager.Context.UserMarches.StartMarch(_data.Kind, _currentArmyState, _data.Target,
                            _heroInfo.IsHeroChosen, _data.HallId).Then(UpdateCanAttack);
                    }
                    break;
                case MarchKind.ReinforcingMarch:
                    if (_data.CampaignSpendArmyRequest != null)
                    {
                        // The campaign action carries the quest and act ids from the opening
                        // request together with the selected army.
                        Game.Rpc.DoCampaignActionWithArmy(new CampaignActOrQuestWithArmyRequest
                        {
                            QuestId = _data.CampaignSpendArmyRequest.QuestId,
                            ActId = _data.CampaignSpendArmyRequest.ActId,
                            ArmyState = _currentArmyState
                        }).Then(UpdateCanAttack);
                        break;
                    }
                    // The target is addressed through GetTargetId.
                    Game.State.MapManager.Context.UserMarches.StartReinfocementMarsh(_currentArmyState, _data.Target,
                        _heroInfo.IsHeroChosen, GetTargetId()).Then(UpdateCanAttack);
                    break;
                case MarchKind.JoinAttackMarch:
                    var req = new JointAttackRequest
                    {
                        Army = _currentArmyState,
                        Destination = _data.Target,
                        WithHero = _heroInfo.IsHeroChosen,
                        StartIn = _data.JointAttackStartSpan,
                        TargetId = new MarchTargetId {UserId = _data.UserId, HallId = _data.HallId, IsNpc = _data.IsNpc},
                       };
                    Game.Rpc.InitiateJointAttack(req).Then(UpdateCanAttack);
                    break;
                case MarchKind.JointAttackParticipantMarch:
                    var participantCharacteristics = new JointAttackParticipantCharacteristics();
                    participantCharacteristics.Army = _currentArmyState;
                    participantCharacteristics.WithHero = _heroInfo.IsHeroChosen;
                    participantCharacteristics.JointAttackId = _data.JointAttackMarchId;

                    // On success a participant march always goes back one step and ignores
                    // _closeAllUIOnSuccess.
                    Game.Rpc.ParticipateInJointAttack(participantCharacteristics).Then(ack =>
                    {
                        if (ack.Result)
                        {
                            Game.UI.Manager.Back(true);
                        }
                        else
                        {
                            Game.UI.Manager.ShowError(ack.ErrorMessageId);
                            _commandInProcess = false;
                            RaisePropertyChanged("CanAttack");
                        }
                    });
                    break;
                default:
                    // Other kinds send nothing and only unlock the button.
                    _commandInProcess = false;
                    RaisePropertyChanged("CanAttack");
                    break;
            }
            //Analytics
            AnalyticsContext.LogMarchStartedEvent(_data.Kind, (KingdomCellObjectType) cell.ObjectType,
                _data.Target.ToShortString(), _heroInfo.IsHeroChosen);
        }

        /// <summary>
        /// On success closes all UI or goes back one step, depending on _closeAllUIOnSuccess; on
        /// failure it shows the error and unlocks the button.
        /// </summary>
        private void UpdateCanAttack(BoolAck serverAnswear)
        {
            if (serverAnswear.Result)
            { 
                // Unity's overloaded equality makes this false once the component has been
                // destroyed while the request was pending.
                if (this != null) 
                {
                    if (_closeAllUIOnSuccess)
                    {
                        Game.UI.Manager.CloseAll();
                    }
                    else
                    {
                        Game.UI.Manager.Back(true);
                    }
                }
            }
            else
            {
                Game.UI.Manager.ShowError(serverAnswear.ErrorMessageId);
                _commandInProcess = false;
                RaisePropertyChanged("CanAttack");
            }
        }

        /// <summary>
        /// Fills items in list order from MaxHeadcount. Non-beasts use up the remaining headcount,
        /// while beasts take their full amount. Example: cap 1000 with 600 of A and 700 of B gives
        /// A 600 and B 400. Beasts are skipped while the research fetched as Tech100 is at level 0.
        /// </summary>
        public void ChooseAll()
        {
            var availableHeadcount = MaxHeadcount;

            var list = AgeOfPhoenix.Client.Assets.System.Core.Game.State.UserArmy.CityArmy
                .Where(troop => _data.Predicate(troop.CombatUnitType))
                .ToList();
            list = list.OrderBy(t => t.CombatUnitType.Kind).ThenBy(t => t.CombatUnitType.GetTier()).ToList();

            foreach (var troop in list)
            {
                var troopIsBeast = troop.CombatUnitType.Kind == CombatUnitKind.Beasts;
                var beast = AgeOfPhoenix.Client.Assets.System.Core.Game.State.ResearchLab.GetResearch("Tech100");
                if (troop.Amount == 0 || (_data.Predicate != null && !_data.Predicate(troop.CombatUnitType) || (beast.Research.Level == 0 && troopIsBeast)))
                    continue;
                TroopSelectItem item;
                if (_items.TryGetValue(troop.CombatUnitType, out item))
                {
                    // Only units whose item is already bound get a value.
                    item.SetupValue((ulong) Mathf.Min(troop.Amount, availableHeadcount));
                    if(troopIsBeast == false)
                        availableHeadcount -= item.Value;
                }
            }

            RebindAll();
        }

        public void DeselectAll()
        {
            // Zeroes every bound item for units the city actually has, then rebuilds the item map
            // through a rebind.
            foreach (var troop in AgeOfPhoenix.Client.Assets.System.Core.Game.State.UserArmy.CityArmy)
            {
                if (troop.Amount == 0)
                    continue;
                TroopSelectItem item;
                if (_items.TryGetValue(troop.CombatUnitType, out item))
                {
                    item.SetupValue(0);
                }
            }

            ClearItemsAndRebindAll();
        }

        /// <summary>
        /// Stores a unit type to value map as this window's UI history data; nothing is stored when
        /// there are no items.
        /// </summary>
        private void SaveSelection()
        {
            var dic = new Dictionary<CombatUnitType, ulong>();
            if (_items == null)
                return;
            _items.ForEach(i => dic.Add(i.Key, i.Value.Value));
            Game.UI.Manager.SetHistoryData(dic);
        }

        /// <summary>
        /// Applies saved values only to unit types that still have a bound item; other entries are
        /// ignored.
        /// </summary>
        private void RestoreSelection()
        {
            var dicObj = Game.UI.Manager.GetHistoryData();

            if (dicObj is Dictionary<CombatUnitType, ulong>)
            {
                foreach (var item in (Dictionary<CombatUnitType, ulong>) dicObj)
                {
                    TroopSelectItem troopItem;
                    if (_items.TryGetValue(item.Key, out troopItem))
                    {
                        troopItem.SetupValue(item.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Picks the target in this order: user, alliance hall, satellite (an empty id), NPC
        /// location, else null.
        /// </summary>
        private MarchTargetId GetTargetId()
        {
            if (_data.UserId != null)
                return MarchTargetId.FromUserId(_data.UserId);
            if (_data.HallId != null)
                return MarchTargetId.FromAllianceHallId(_data.HallId);
            if (_data.SatelliteId != 0)
                return new MarchTargetId();

            if (_data.IsNpc)
            {
                return new MarchTargetId{Location = _data.Target, IsNpc = true};
            }

            return null;
        }
    }
}
