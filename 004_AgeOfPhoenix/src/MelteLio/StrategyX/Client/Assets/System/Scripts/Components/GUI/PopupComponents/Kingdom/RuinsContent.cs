/*
 * Popup for a ruin on the kingdom map, together with a repeating timer helper. Show stores the
 * location, and UpdateState reads the cell data and loads ruin characteristics by level. It then
 * picks the timer window by state: the army-refresh period while generating reinforcements, the
 * decline period otherwise. The bindings expose time left, progress, state and up to _lootLimit
 * loot ids. PeriodicTimer finds the position within a repeating cycle from its start time and
 * duration.
 */
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Kingdom;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;
using Map.Objects;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.ResourceSystem;
using MelteLio.StrategyX.Common.Utils;
using UnityEngine;

namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Components.GUI.PopupComponents.Kingdom
{
    public class RuinsContent : MapObjectPopupContent
    {
        [SerializeField] 
        private int _lootLimit = 4;
        
        private RuinsChars _char;
        private PassiveRuinState _currentState;
        private CompressedRuinsData _ruinsData;
        private PeriodicTimer _timerInfo;

        #region Binding

        [Binding.Bindable]
        private string Title => string.Format(_cellObj.GetName(), _cellObj.CityName == "NPC" ? string.Empty : _cellObj.CityName);
        [Binding.Bindable]
        private string InstructionText => I2.Loc.ScriptLocalization.Ruins_Instruction;
        [Binding.Bindable]
        private long CurrentTime => _timerInfo?.TimeLeft ?? 0;
        [Binding.Bindable]
        private string TimeText => CurrentTime.ToTimeString(false);
        [Binding.Bindable]
        public float ProgressValue => _timerInfo?.Progress ?? 0;
        [Binding.Bindable] 
        private bool ShowLoot => _currentState == PassiveRuinState.GeneratingReinforcements && !_char.ShowLootId.IsNullOrEmpty();
        /// <summary>
        /// Exposed as System.Enum, with ReturnType telling the binding the concrete enum type.
        /// </summary>
        [Binding.Bindable(ReturnType = typeof(PassiveRuinState))]
        private global::System.Enum RuinsState => _currentState;
        
        [Binding.Bindable]
        public Binding.Collection Loot {
            get
            {
                // Without cell data or a loot container, an empty collection is returned.
                var lootContainer = _cellObj == null ? null : Game.Data.GetLootContainer(_char.ShowLootId);
                if (_cellObj == null || lootContainer == null)
                    return Binding.Collection.Default;

                // Takes the smaller of the slot count and the limit. With a limit of 4, six slots
                // show the first four and two slots show two.
                var lengh = lootContainer.Slots.Count < _lootLimit ? lootContainer.Slots.Count : _lootLimit;
                var list = new string[lengh];
                for (var i = 0; i < lengh; i++)
                {
                    list[i] = lootContainer.Slots[i].InventoryItemId;
                }

                return new Binding.Collection(list);
            }
        }
        #endregion

        protected override void Show(object data)
        {
            if (!(data is KingdomLocation))
                return;
            
            _location = (KingdomLocation) data;
            // State is computed before binding and before base.Show, so both see the filled
            // fields.
            UpdateState();
            MakeBindReadyAndRebindAll();
            base.Show(data);
        }

        protected override string GetTitle() => Title;

        protected override void UpdateState()
        {
            _cellObj = null;
            
            var cell = Game.State.MapManager.Context.CurrentKingdom.Grid.Get(_location);
            if (cell != null)
                _cellObj = cell.Data;
            // Without cell data this returns before base.UpdateState runs.
            if (_cellObj == null)
                return;
            
            _char = Game.Data.GetRuinCharsByLevel(_cellObj.ObjectLevel);
            _ruinsData = _cellObj.RuinsData;
            // Without ruins data this also returns early, and _currentState and _timerInfo keep
            // whatever they held before.
            if (_ruinsData == null)
                return;
            
            _currentState = (PassiveRuinState) _ruinsData.PassiveRuinState;
            _timerInfo = new PeriodicTimer();

            if (_currentState == PassiveRuinState.GeneratingReinforcements)
            {
                _timerInfo.StartTime = _ruinsData.LastArmyRefresh;
                // Minutes are converted to seconds; 30 minutes gives a duration of 1800.
                _timerInfo.Duration = _char.RefreshInMinutes * 60;
            }
            else
            {
                _timerInfo.StartTime = _ruinsData.DeclineStartedAt;
                _timerInfo.Duration = _char.DeclineInMinutes * 60;
            }       
            
            base.UpdateState();
        }

        [Binding.ListInitializer("lootList")]
        public void SetupLoot(GameObject gObj, object data, bool isNew)
        {
            // Only newly created rows are initialised. A reused row keeps its item.
            if (!isNew) return;

            var itemId = data.ToString();
            var item = gObj.GetComponent<GenericItemWidget>();
            item.Init(itemId);
            item.MakeBindReadyAndRebindAll();
        }
    }

    public class PeriodicTimer
    {
        public PeriodicTimer()
        {
            // A zero duration makes TimeLeft and Progress both 0.
            StartTime = 0;
            Duration = 0;
        }

        public PeriodicTimer(long startTime, long duration)
        {
            StartTime = startTime;
            Duration = duration;
        }

        public long StartTime { get; set; }
        public long Duration { get; set; }
        public long TimeLeft
        {
            get
            {
                if (Duration == 0)
                    return 0;
                var elapsed = Game.TimeSource.Now.Subtract(new LocalTicks(StartTime)).TotalSeconds;
                // The modulo wraps elapsed time into the current cycle. With Duration 1800 and
                // 4000 seconds elapsed, 4000 % 1800 = 400, so 1400 seconds are left. With exactly
                // 3600 elapsed, the result is the full 1800.
                return Duration - elapsed%Duration;
            }
        }

        public float Progress
        {
            get
            {
                // Continuing the example, (1800 - 1400) / 1800 gives about 0.22.
                return Duration == 0 ? 0 : (((Duration - TimeLeft) / (float) Duration));
            }
        }
    }
}
