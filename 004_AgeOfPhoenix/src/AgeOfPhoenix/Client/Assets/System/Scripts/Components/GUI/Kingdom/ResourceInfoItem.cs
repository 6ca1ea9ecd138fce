/*
 * One list row for a resource stored on a kingdom map cell. It shows a localized name, an icon, an
 * amount extrapolated to the current time, and an alliance hall tax where one applies. Init stores
 * the resource and the cell info, then looks up the alliance hall for the location. If a hall is
 * found and the resource is not gold, it records the hall's tax. Finally it rebinds.
 */
using System;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.ResourceSystem;
using UnityEngine;
using I2.Loc;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Kingdom
{
    public class ResourceInfoItem : Binding.APropertyBindableBehaviour
    {
        private ResourceInfo _resourceInfo;
        private KingdomCellInfo _info;

        private int _tax;
        private bool hasTax;
        private AllianceHallEssentialInfo _ahInfo;

        #region Binding

        [Binding.Bindable]
        public string Name => ScriptLocalization.Get(_resourceInfo.ResourceType + "_amount");

        [Binding.Bindable]
        public string CountText {
            get
            {
                // The stored amount is advanced by Delta per second for the time since the storage
                // was last updated, then clamped at zero. For example, Amount 1000 with Delta -2
                // after 600 seconds gives -200, which is shown as 0. The value is recomputed on
                // every read, not on its own.
                var lastChanged = new LocalTicks(_info.ResourceStorage.LastUpdateState);
                var earnTicks = Game.TimeSource.Now.Subtract(lastChanged);
                var realAmount = Math.Max(0L, (long) _resourceInfo.Amount + (long) (_resourceInfo.Delta * earnTicks.TotalSeconds));
                return realAmount.ToResourceString();
            }
        }

        [Binding.Bindable]
        public AsyncSprite Icon => IconPreloader.LoadIcon(new ItemId(_resourceInfo.ResourceType.ToItemId()), true);

        [Binding.Bindable] 
        public string ResourceTax => string.Format(I2.Loc
                .ScriptLocalization.MineResourcesTax, string.Format(@"<color=#F1E2B4>{0}%</color>", _tax));

        [Binding.Bindable]
        public bool ShowTax {
            get {
                // With no alliance hall, no tax is shown.
                if (_ahInfo == null)
                    return false;
                // Tax is shown only when the hall's ruling alliance is not the player's own and
                // Init flagged the resource as taxed.
                return !Game.State.AlliancesManager.IsMyAlliance(_ahInfo.RullingAlliance) && hasTax;
            }
        }
        #endregion

        public void Init(ResourceInfo resourceInfo, KingdomCellInfo info, KingdomLocation location)
        {
            gameObject.SetActive(true);
            
            _resourceInfo = resourceInfo;
            _info = info;
            // Cleared on every Init so a tax from an earlier initialisation does not carry over.
            hasTax = false;
            
            // Gold is never taxed. For gold the hall info is still stored, but hasTax stays false,
            // so ShowTax is false.
            if (Game.State.AllianceHallManager.GetAllianceHallForDeposite(location, out _ahInfo) && resourceInfo.ResourceType != ResourceType.Gold)
            {
                _tax = _ahInfo.CurrentTax;
                hasTax = true;
            }

            MakeBindReadyAndRebindAll();
        }
    }
}
