/*
 * Tells the player how much energy is missing for an action and how long recovery takes, and
 * offers a shortcut to the energy shop. Show expects the required amount as a long and closes the
 * popup again when nothing is missing.
 */
using System;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Kingdom;
using AgeOfPhoenix.Client.System.Core;
using AgeOfPhoenix.Client.System.Core.Extensions;
using UnityEngine;
using DocumentBindingById = Binding.DocumentBindingByIdAttribute;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Kingdom
{
    public class RemainEnergyContent : PopupContent
    {
        private int _remainEnergy;

        [Binding.Bindable]
        public string RemainEnergyText => _remainEnergy.ToString();
        [Binding.Bindable]
        public string RemainTimeText { get; set; }

        protected override void Show(object data)
        {
            if (!(data is long))
                return;

            var energyNeedForAction = (long) data;
            // The shortfall is clamped at zero. Needing 50 with 30 in stock gives 20; needing 50
            // with 80 in stock gives 0.
            _remainEnergy = Mathf.Max((int) (energyNeedForAction - (long) Game.State.Inventory.Energy.Count), 0);
            // The recovery time is requested for the full required amount, not for the shortfall.
            // It is left empty when nothing is missing.
            RemainTimeText = _remainEnergy > 0
                ? Game.State.Hero.EnergyRecoveryTime((ulong) energyNeedForAction).ToTimerStr(true)
                : string.Empty;

            // base.Show runs after the fields are filled, so the bindings read the computed
            // values. A zero shortfall closes the popup immediately after it is shown.
            base.Show(data);
            if (_remainEnergy <= 0)
                CloseSelf();
        }

        [DocumentBindingById(GUI.PopupFields.RemainEnergy_OpenShop)]
        public void OpenEnergyShop()
        {
            var tab = Game.UI.GetTab<PurchaseShopItemsTab>(WindowId.PurchaseShopItems);
            tab.Open(ShopKind.Energy);
        }
    }
}
