/*
 * Lists equipment sets in the forge, filtered by a tab index that stands for piece count and by
 * the player's SetTierUnlock boost. AvailableToShow admits the tab only when the forge data says
 * sets are open, and it stores that data for later use. Activation loads all sets, shows the
 * current filter and installs a back callback that returns to the categories view. Setting
 * SelectedTabIndex rebuilds the list at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Core;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.UI;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs;

namespace AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs
{
    public class Forge_SetsTab : AnItemsTab
    {
        [SerializeField]
        private Forge_SetItem _itemPrefab;

        /// <summary>
        /// Assigned in AvailableToShow and later changed by the back callback to switch the forge
        /// to its categories state.
        /// </summary>
        private Forge_EquipmentTab.ForgeData _forgeData;
        private List<SetDescriptor> _setsData;
        private int _selectedTabIndex;
        private string _forgeResearchId;

        /// <summary>
        /// Found once from the first research whose level-0 boosts include SetTierUnlock and then
        /// cached; First throws if no research has that boost.
        /// </summary>
        private string ForgeResearchId
        {
            get
            {
                if (string.IsNullOrEmpty(_forgeResearchId))
                {
                    _forgeResearchId =
                        Game.Data.GetAllResearches()
                            .First(r => r.Levels[0].Boosts.Any(b => b.Kind == BoostKind.SetTierUnlock)).ResearchId;
                }
                return _forgeResearchId;
            }
        }

        [Binding.Bindable]
        bool AnySetAvailable { get; set; }

        [Binding.Bindable]
        public int SelectedTabIndex
        {
            get { return _selectedTabIndex; }
            set
            {
                // The list is rebuilt on every assignment, even when the index is unchanged.
                _selectedTabIndex = value;
                ShowSets();
            }
        }

        protected override void ActivateCore(object data)
        {
            _setsData = Game.Data.GetAllEquipmentSets();
            ShowSets();
            // Back navigation goes to ShowEquipmentCategories while this tab is active;
            // DeactivateCore clears the callback again.
            Game.UI.Manager.SetBackCallback(ShowEquipmentCategories);
        }

        protected override void DeactivateCore()
        {
            Game.UI.Manager.SetBackCallback(null);
        }

        public override bool AvailableToShow(object data)
        {
            // Besides answering the question, this stores the cast data; a non-ForgeData argument
            // leaves _forgeData null.
            _forgeData = data as Forge_EquipmentTab.ForgeData;

            if (_forgeData == null)
            {
                return false;
            }           
            return _forgeData.OpenedState == Forge_EquipmentTab.ForgeOpenedState.SetsEquipmentOpened;
        }

        /// <summary>
        /// Changes the shared forge state and refreshes the tabs against the parent's
        /// Forge_EquipmentTab. Returning true reports the back action as handled.
        /// </summary>
        private bool ShowEquipmentCategories()
        {
            _forgeData.OpenedState = Forge_EquipmentTab.ForgeOpenedState.CategoriesOpened;
            RefreshTabs(ParentWindow.GetTab(typeof(Forge_EquipmentTab)));
            return true;
        }

        private void ShowSets()
        {
            // An index outside 0 to 3 keeps this empty list, which gives an empty view with
            // AnySetAvailable false.
            IEnumerable<SetDescriptor> sets = new List<SetDescriptor>();
            switch (_selectedTabIndex)
            {
                case 0:
                    sets = _setsData.Where(descriptor => FilterSets(descriptor, 2));
                    break;
                case 1:
                    sets = _setsData.Where(descriptor => FilterSets(descriptor, 4));
                    break;
                case 2:
                    // Tab 2 groups sets of five and six pieces together.
                    sets = _setsData.Where(descriptor => FilterSets(descriptor, 5) || FilterSets(descriptor, 6));
                    break;
                case 3:
                    // Passing -1 turns off the piece-count check, so tab 3 shows every set that is
                    // unlocked by tier.
                    sets = _setsData.Where(descriptor => FilterSets(descriptor, -1));
                    break;
            }
            // Evaluated before RefillItems so the binding can show an empty-state message when the
            // filter matches nothing.
            AnySetAvailable = sets.Any();
            RefillItems(_itemPrefab, sets, (widget, descriptor) =>
            {
                widget.Init(descriptor, false);
            });
            ResetScrollPosition(true);
            MakeBindReadyAndRebindAll();
        }

        private static bool FilterSets(SetDescriptor descriptor, int equipmentCount)
        {
            var set = Game.Data.GetEquipmentSetDescriptor(descriptor.CroppedId);
            // A set passes only if its piece count matches and its tier is at or below the current
            // SetTierUnlock boost value.
            return (equipmentCount == -1 || equipmentCount == set.EquipmentComponentsCroppedIds.Count) &&
                   Game.State.BoostsBag.GetCurrentValue(BoostKind.SetTierUnlock) >= (ulong) descriptor.Tier;
        }

        public void OpenSetResearch()
        {
            Game.UI.GetTab<GeneralInfoTab>(WindowId.GeneralInformation).Open(ForgeResearchId);

        }
    }
}
