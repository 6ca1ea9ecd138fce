using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using Binding;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs
{
    /// <summary>
    /// Wide barracks tab: the unit types in one panel per kind, with the chosen unit's info shown
    /// beside them instead of in a window of its own.
    /// </summary>
    public class TroopsStandaloneTab : TroopsTab
    {
        [SerializeField]
        private CombatUnitInfo _unitInfo;

        private CombatUnitType _activeUnit;

        /// <summary>
        /// Kinds in enum order, each with its units by tier.
        /// </summary>
        [Bindable]
        private Collection TypeCollection
        {
            get { return new Collection(UnitsByKind()); }
        }

        protected override void ActivateCore(object data)
        {
            _unitInfo.SetParentWindow(ParentWindow, _unitInfo.transform.parent, false);
            _unitInfo.Activate(false);

            // The first unit is shown until one is chosen.
            if (_activeUnit == null)
            {
                _activeUnit = Game.Data.GetBarracksCombatUtits().FirstOrDefault();
            }
            if (_activeUnit != null)
            {
                _unitInfo.Show(_activeUnit, CombatUnitInfo.Mode.Train);
            }

            base.ActivateCore(data);
        }

        protected override void DeactivateCore()
        {
            _unitInfo.Deactivate();
            base.DeactivateCore();
        }

        public void OpenInfo(CombatUnitType unitType)
        {
            ShowUnit(unitType, CombatUnitInfo.Mode.Train);
        }

        public void OpenForDismiss(CombatUnitType unitType)
        {
            ShowUnit(unitType, CombatUnitInfo.Mode.Dismiss);
        }

        public void SetupUnitTypes(GameObject obj, object data, bool isNew)
        {
            var units = data as List<CombatUnitType>;
            var panel = obj.GetComponent<TypeUnitPanel>();
            if (units != null && panel != null)
            {
                panel.Init(units, _activeUnit);
            }
        }

        private void ShowUnit(CombatUnitType unitType, CombatUnitInfo.Mode mode)
        {
            _activeUnit = unitType;
            _unitInfo.Show(unitType, mode);
            // The panels are rebuilt so the chosen unit's card is the highlighted one.
            RebindAll();
        }

        private List<List<CombatUnitType>> UnitsByKind()
        {
            return Game.Data.GetBarracksCombatUtits()
                .GroupBy(unit => unit.Kind)
                .OrderBy(group => group.Key)
                .Select(group => group.OrderBy(unit => unit.GetTier()).ToList())
                .ToList();
        }
    }
}
