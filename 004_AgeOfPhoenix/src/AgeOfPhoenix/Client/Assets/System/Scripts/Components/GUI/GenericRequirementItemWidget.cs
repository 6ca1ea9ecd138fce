/*
 * Shows one required inventory item and whether the player holds enough of it. InitRequirement
 * runs the base Init and a full rebind. SetupRequirement only swaps the item, reformats the count
 * and raises change notices for Enough and HaveCount.
 */
using MelteLio.StrategyX.Common.Api;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI;
using Binding;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
    public class GenericRequirementItemWidget : GenericItemWidget
    {
        private InventoryItem _item;

        [Bindable]
        public bool Enough
        {
            // Compares the required count with the count the inventory holds for the same item id;
            // needing 5 while holding 5 gives true, and holding 4 gives false.
            get { return _item.Count <= Game.State.Inventory.GetEx(_item.Itemid).Count; }
        }

        public void InitRequirement(InventoryItem item)
        {
            _item = item;
            Init(item, false);
            if (_item.IsResource())
            {
                _haveCount = _item.Count.ToResourceString(false);
            }

            MakeBindReadyAndRebindAll();
        }

        public void SetupRequirement(InventoryItem item)
        {
            _item = item;
            // Resource counts go through ToResourceString and other items use plain ToString;
            // InitRequirement leaves the base Init value for non-resources.
            _haveCount = _item.IsResource() ?  _item.Count.ToResourceString(false) : _item.Count.ToString();
            RaisePropertyChanged("Enough");
            RaisePropertyChanged("HaveCount");
        }
    }
}
