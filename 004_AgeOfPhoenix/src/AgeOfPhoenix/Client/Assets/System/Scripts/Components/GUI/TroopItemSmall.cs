/*
 * Smaller troop item that swaps the player-troop flag for an "active" flag and sends clicks to the
 * BarracksWide standalone tab instead of the combat-unit info tab. Its Initialize and Open methods
 * hide the base ones rather than override them. Calls made through a TroopItem reference still
 * reach the base versions.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts.Components;
using Binding;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
    public class TroopItemSmall : TroopItem
    {
        private bool _isActive;

        [Bindable]
        private bool IsActive => _isActive;
        /// <summary>
        /// Same order as the base: unit type and count first, then progress, then the rebind.
        /// _isPlayerTroop is not set here.
        /// </summary>
        public void Initialize(CombatUnitType unitType, ulong? count, bool isActive = true)
        {
            _unitType = unitType;
            _count = count;
            _isActive = isActive;
            SetProgress();
            MakeBindReadyAndRebindAll();
        }

        public void Initialize(Troop item, bool isActive = true)
        {
            _unitType = item.CombatUnitType;
            _count = item.Amount;
            _isActive = isActive;
            SetProgress();
            MakeBindReadyAndRebindAll();
        }


        public void OpenInfo()
        {
            Game.UI.GetTab<TroopsStandaloneTab>(WindowId.BarracksWide, 1).OpenInfo(_unitType);
        }

        public void OpenWithDismiss()
        {
            Game.UI.GetTab<TroopsStandaloneTab>(WindowId.BarracksWide, 1).OpenForDismiss(_unitType);

        }

        public void OpenTrainTab()
        {
            // Both branches open the info view of the BarracksWide tab.
            if (Locked) OpenInfo(); else Game.UI.GetTab<TroopsStandaloneTab>(WindowId.BarracksWide, 1).OpenInfo(_unitType);
        }

        public void OpenSkin() {
            UI.GetTab<Tabs.CombatUnitSkinTab>(WindowId.CombatUnitSkin, 
                    0)
                .Open(_unitType);
        }
    }
}
