/*
 * Presents one combat unit type as a bindable UI item: name, icons, stats, count, lock and
 * training state. Each property is computed from _unitType on every read, so the rebind at the end
 * of Initialize refreshes all of them from current game state. The Open methods route clicks to
 * the combat-unit info, train, dismiss or skin tabs.
 */
using System;
using AgeOfPhoenix.Client.Assets.System.Core;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.System.Scripts;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts.Components;
using Binding;
using MelteLio.StrategyX.Common.Api;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
    public class TroopItem : APropertyBindableBehaviour, ITutorialValueObject
    {
        [SerializeField] private TimerWidget _trainingTimer;
        [SerializeField] private Image       _upgradeEffect;

        /// <summary>
        /// Per-item copy of the upgrade image's material, made once in SetProgress.
        /// </summary>
        private Material _upgradeMaterial;


        protected CombatUnitType _unitType;
        /// <summary>
        /// Null means the count is unknown; Count then shows "?".
        /// </summary>
        protected ulong?         _count;
        /// <summary>
        /// Only read by the IsPlayerTroop binding.
        /// </summary>
        protected bool           _isPlayerTroop;

        object ITutorialValueObject.GetTutorialValue()
        {
            return _unitType.Name;
        }

        [Bindable]
        public string Name => _unitType.GetLocalizedName();

        [Bindable]
        public AsyncSprite Icon => IconPreloader.LoadIcon(_unitType);

        [Bindable]
        public AsyncSprite BigIcon => IconPreloader.LoadIcon(_unitType, true);

        [Bindable]
        public string Description => _unitType.GetLocalizedDescription();

        /// <summary>
        /// Locked only when a research requirement fails; other failed requirements leave the unit
        /// unlocked. Beasts are checked by their own validator, and both use the amount 0 at the
        /// current time.
        /// </summary>
        [Bindable]
        public bool Locked =>
            (_unitType.Kind == CombatUnitKind.Beasts
                ? Game.RequirementsManager.ValidateBeastsUnitRequirement(_unitType, 0, Game.TimeSource.Now)
                : Game.RequirementsManager.ValidateCombatUnitRequirement(_unitType, 0, Game.TimeSource.Now))
                .FailedRequirements.Any(r => r is MelteLio.StrategyX.Common.RequirementsSystem.ResearchRequirement);

        /// <summary>
        /// Builds the localization key from the kind's enum name plus "_name".
        /// </summary>
        [Bindable]
        public string Type => I2.Loc.ScriptLocalization.Get($"{_unitType.Kind}_name");

        [Bindable]
        public string AttackValue => Game.Data.GetDescriptorForCombatUnit(_unitType).Attack.ToCommaString();

        [Bindable]
        public string DefenceValue => Game.Data.GetDescriptorForCombatUnit(_unitType).Defence.ToCommaString();

        [Bindable]
        public string HealthValue => Game.Data.GetDescriptorForCombatUnit(_unitType).Health.ToCommaString();

        [Bindable]
        public virtual string Count => _count != null ? _count.Value.ToCommaString() : "?";
        
        [Bindable(ReturnType = typeof(CombatUnitKind))]
        public Enum UnitKind => _unitType.Kind;
        
        /// <summary>
        /// localeID names a format string whose {0} receives the unit size from the descriptor.
        /// </summary>
        [BindableDesc("Size: {0}")]
        [Bindable]
        public string Size(string localeID) =>
            string.Format(I2.Loc.ScriptLocalization.Get(localeID), Game.Data.GetDescriptorForCombatUnit(_unitType).Size);

        [Bindable]
        private bool IsPlayerTroop => _isPlayerTroop;

        /// <summary>
        /// The first clause is a quick check that either queue has entries; the item counts as
        /// training when either the regular or the beasts queue holds its unit type.
        /// </summary>
        [Bindable]
        public bool IsTraining =>
            (!Game.State.UserArmy.IsTrainQueueEmpty() || !Game.State.UserArmy.IsBeastsTrainQueueEmpty()) &&
            (Game.State.UserArmy.Training.Exists((troop) => troop.CombatUnitType.Equals(_unitType)) ||
            Game.State.UserArmy.BeastTraining.Exists((troop) => troop.CombatUnitType.Equals(_unitType)));


        /// <summary>
        /// Every bound property reads _unitType, so it is set before SetProgress and the rebind
        /// read it.
        /// </summary>
        public void Initialize(CombatUnitType unitType, ulong? count, bool isPlayerTroop = true)
        {
            _unitType = unitType;
            _count = count;
            _isPlayerTroop = isPlayerTroop;
            SetProgress();
            MakeBindReadyAndRebindAll();
        }

        public void Initialize(Troop item, bool isPlayerTroop = true)
        {
            _unitType = item.CombatUnitType;
            _count = item.Amount;
            _isPlayerTroop = isPlayerTroop;
            SetProgress();
            MakeBindReadyAndRebindAll();
        }

        /// <summary>
        /// Cloning the material once lets this item change its upgrade effect without changing the
        /// shared material. The null check on _upgradeMaterial keeps repeated Initialize calls from
        /// cloning again.
        /// </summary>
        protected void SetProgress()
        {
            if (_upgradeEffect != null && _upgradeMaterial == null)
            {
                _upgradeMaterial = new Material(_upgradeEffect.material);
                _upgradeEffect.material = _upgradeMaterial;
            }
            // IsTraining is evaluated first, so this walks the training queues even when no timer
            // is assigned.
            if (IsTraining && _trainingTimer != null) _trainingTimer.Initialize(TimerKind.TrainTimer);
        }

        public void OpenInfo()
        {
            UI.GetTab<Tabs.CombatUnitInfo>(WindowId.CombatUnitInfo, 0)
                .OpenInfo(_unitType);
        }
        
        public void OpenWithDismiss()
        {
            UI.GetTab<Tabs.CombatUnitInfo>(WindowId.CombatUnitInfo, 0)
                .OpenForDismiss(_unitType);
        }

        /// <summary>
        /// A locked unit falls back to the info view instead of the train view.
        /// </summary>
        public void OpenTrainTab() {
            if (Locked) OpenInfo();
            else UI.GetTab<Tabs.CombatUnitInfo>(WindowId.CombatUnitInfo, 0).OpenForTrain(_unitType);
        }

        public void OpenSkin() {
            UI.GetTab<Tabs.CombatUnitSkinTab>(WindowId.CombatUnitSkin,
                    0)
                .Open(_unitType);
        }
    }
}
