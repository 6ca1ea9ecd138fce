/*
 * Shows one equipment set as a list entry: its localized name and description, its tier, its
 * pieces, and a table of set bonuses across six levels. Init picks one of two modes. In stock mode
 * the pieces go into _itemsContainer as item widgets, and each click opens either the owned item's
 * info or the craft tab. Otherwise FillContainer draws either recipe rows or icon previews, and
 * OpenDetailInfo switches between the two. Each switch reports the new opened state to the
 * optional callback.
 */
using System;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.System.Core;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
using I2.Loc;
using MelteLio.StrategyX.Client.Api;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.UI;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;

namespace AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs
{
    public class Forge_SetItem : AnItemsPanel
    {
        [SerializeField]
        private GenericBindableWidget _itemPreviewPrefab;
        [SerializeField]
        private Transform _previewsContainer;

        [SerializeField]
        private Forge_EquipmentItem _itemPrefab;
        [SerializeField]
        private Transform _equipmentContainer;

        [SerializeField]
        private GenericItemWidget _itemStockPrefab;

        [SerializeField]
        private Transform _setBonusesContainer;	
        [SerializeField]
        private GenericBindableWidget _setBonusItemPrefab;

        private SetDescriptor _data;

        private Action<SetDescriptor, bool> _callback;

        /// <summary>
        /// The localization key is the set's CroppedId plus a suffix, for example
        /// "&lt;CroppedId&gt;_Name"; Description uses "_Desc" the same way.
        /// </summary>
        [Binding.Bindable]
        public string Name => ScriptLocalization.Get(string.Format("{0}_Name", _data.CroppedId));

        [Binding.Bindable]
        public string Description => ScriptLocalization.Get(string.Format("{0}_Desc", _data.CroppedId));

        [Binding.Bindable]
        public bool IsOpened { get; set; }

        /// <summary>
        /// Tier is cast to ItemRarityKind and boxed as Enum, so ReturnType gives the binding the
        /// concrete enum type.
        /// </summary>
        [Binding.Bindable(ReturnType = typeof(ItemRarityKind))]
        public Enum SetTier => (ItemRarityKind)_data.Tier;

        /// <summary>
        /// _data, _callback and IsOpened are assigned first because FillContainer and the lambdas
        /// below read them; binding is prepared only after every container is filled.
        /// </summary>
        public void Init(SetDescriptor data, bool inStock = false, bool isOpened = false, Action<SetDescriptor, bool> onClickCallBack = null)
        {
            _data = data;
            _callback = onClickCallBack;
            IsOpened = isOpened;

            // In stock mode only _itemsContainer is filled, and the equipment and preview
            // containers are left as they are.
            if (inStock)
            {
                RefillItems(_itemsContainer, _itemStockPrefab, 
                    Game.Data.GetEquipmentDescriptorsByCroppedSetId(_data.CroppedId), SetupSetEquipmentItem);
            }
            else
            {
                FillContainer();
            }
       
            // Each bonus row reads its values by this running index rather than by the item, so
            // row n takes element n of every level's ProvidedBoosts. This depends on ResetItems
            // calling back in list order and on every level listing its boosts in the same order.
            var boost = 0;
            ResetItems(_setBonusesContainer, _setBonusItemPrefab, data.Levels[0].ProvidedBoosts, (widget, item) =>
            {
                widget.SetValue("Name", item.GetLocalizedName());
                widget.SetValue("Back", false);
                // Line turns on a separator for every row except the last one in level 0's boost
                // list.
                widget.SetValue("Line", data.Levels[0].ProvidedBoosts.IndexOf(item) != data.Levels[0].ProvidedBoosts.Count - 1);
                // Percent kinds are stored in tenths, so a value of 25 is shown as "+2.5%", while
                // other kinds show the raw number.
                var isPercent = item.Kind.ToString().EndsWith("Percent");
                // Columns Val1 to Val6 come from Levels[0] through Levels[5], so the descriptor
                // must have at least six levels.
                for (var j = 0; j < 6; j++)
                {
                    var val = (float)data.Levels[j].ProvidedBoosts[boost].Value;
                    widget.SetValue("Val" + (j + 1), isPercent ? $"+{val/10f}%" : $"{val}");
                }
                boost++;
            });
            MakeBindReadyAndRebindAll();
        }

        /// <summary>
        /// Flips the view, rebuilds the containers, tells the owner about the new state, and then
        /// rebinds so that IsOpened-driven bindings match.
        /// </summary>
        public void OpenDetailInfo()
        {
            IsOpened = !IsOpened;
            FillContainer();
            _callback?.Invoke(_data, IsOpened);
            RebindAll();
        }

        private void FillContainer()
        {
            // Both containers are cleared before one is filled, so only the view for the current
            // IsOpened state has content.
            ClearContainer(_equipmentContainer);
            ClearContainer(_previewsContainer);

            if (IsOpened)
            {
                FillItems(_equipmentContainer, _itemPrefab, Game.Data.GetEquipmentDescriptorsByCroppedSetId(_data.CroppedId), 
                    (item, descriptor) => 
                    {
                        item.RecipeDesc =
                            Game.Data.GetCraftRecipeDescriptor(descriptor.CroppedId);
                    });
            }
            else
            {
                FillItems(_previewsContainer, _itemPreviewPrefab, Game.Data.GetEquipmentDescriptorsByCroppedSetId(_data.CroppedId), (widget, descriptor) =>
                {
                    widget.SetValue("Image", IconPreloader.LoadIcon(new ItemId(descriptor.CroppedId), false));
                    // The back callback is cleared before the craft tab opens for this piece's
                    // recipe.
                    widget.Click = () =>
                    {
                        Game.UI.Manager.SetBackCallback(null);
                        Game.UI.GetTab<Forge_CraftItemTab>(WindowId.CraftEquipmentItem)
                            .Open(Game.Data.GetCraftRecipeDescriptor(descriptor.CroppedId));
                    };

                });
            }
        }

        private void SetupSetEquipmentItem(GenericItemWidget widget, EquipmentDescriptor descriptor)
        {
            var id = new ItemId(descriptor.CroppedId);
            // Ownership is checked once, when the widget is set up. The click handler uses this
            // captured result to choose between the item info tab and the craft tab.
            var isItemPresentInInventory = Game.State.Inventory.IsItemPresentInInventory(id.CroppedId);
            if (isItemPresentInInventory)
            {
             
                widget.Init(Game.State.Inventory.GetEquipmentItem(descriptor));
            }
            else
            {
                widget.Init(new ItemId(descriptor.CroppedId), false);
            }
            widget.Click += () =>
            {
                if (isItemPresentInInventory)
                {
                    Game.UI.GetTab<Equipment_ItemInfoTab>(WindowId.EquipmentItemInfoWide)
                        .Open(Game.State.Inventory.GetEquipmentItem(descriptor).UID);
                }
                else
                {
                    Game.UI.GetTab<Forge_CraftItemTab>(WindowId.CraftEquipmentItem)
                        .Open(Game.Data.GetCraftRecipeDescriptor(descriptor.CroppedId));
                }
            };
        }
    }
}
