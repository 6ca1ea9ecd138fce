/*
 * Shows the forge's craftable equipment recipes or equipment sets in an infinite scroll, depending
 * on the opened state held in ForgeData: categories, standard equipment or sets. ActivateCore sets
 * up ForgeData and subscribes to craft queue changes. RefillItems rebuilds either _data or
 * _filteredSets, rebinds, and defers restoring the scroll position. The scroll then pulls rows
 * through GetItemCount, GetItemType and GetListItem, which read that same state. Before the kind
 * or the set tab changes, the scroll position is saved per equipment kind; for kind value 0 (sets)
 * there is one position per set tab, together with the list of expanded sets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;
using AgeOfPhoenix.Client.System.Scripts.Components;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
using Binding;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.Utils;
using UnityEngine;
using UnityTools.Threading;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs
{
    public class Forge_EquipmentTab : AnItemsTab, IContentFiller
    {
        [SerializeField] private InfiniteScroll _infiniteScroll;
        [SerializeField] private TimerWidget _craftingTimer;
        [SerializeField] private Forge_EquipmentItem _itemPrefab;
        [SerializeField] private Forge_SetItem _setPrefab;
        /// <summary>
        /// Filled by RefillItems only in the standard-equipment state; GetListItem indexes it by
        /// row for type 0 rows.
        /// </summary>
        private List<CraftRecipeDescriptor> _data = new List<CraftRecipeDescriptor>();
        private EquipmentKind _equipmentKind = EquipmentKind.Helmets;

        /// <summary>
        /// For kind value 0 the list holds four entries, one per set tab, copied from
        /// _filterScrollDatas; for every other kind it holds a single entry.
        /// </summary>
        private readonly Dictionary<EquipmentKind, List<ScrollData>> _infiniteScrollPositions = new Dictionary<EquipmentKind, List<ScrollData>>();

        public Transform EquipmentContainer { get { return _infiniteScroll.transform; } }

        public InfiniteScroll InfiniteScroll { get { return _infiniteScroll; } }

        public List<CraftRecipeDescriptor> EquipmentData { get { return _data; } }

        private ForgeData _forgeData;
        private string _forgeResearchId;
        private List<SetDescriptor> _setsData;
        private List<SetDescriptor> _openedSets = new List<SetDescriptor>();
        private int _selectedTabIndex;
        /// <summary>
        /// Found once, from the first research whose level 0 has an ItemTierUnlock boost.
        /// First throws if no research matches.
        /// </summary>
        private string ForgeResearchId { get { return string.IsNullOrEmpty(_forgeResearchId) ? _forgeResearchId = Game.Data.GetAllResearches().First(r => r.Levels[0].Boosts.Any(b => b.Kind == BoostKind.ItemTierUnlock)).ResearchId : _forgeResearchId; } }

        /// <summary>
        /// One saved position per set tab, indexed by _selectedTabIndex, so that index must stay
        /// within 0 to 3.
        /// </summary>
        private readonly ScrollData[] _filterScrollDatas = new ScrollData[4];

        [Bindable] private bool AnySetAvailable { get; set; }

        [Bindable]
        public int SelectedTabIndex
        {
            get { return _selectedTabIndex; }
            set {
                SaveInfiniteScrollPosition();
                _selectedTabIndex = value;
                RefillItems();
            }
        }

        [Bindable]
        private bool IsCraftingActive
        {
            get
            {
                if (!Game.State.CraftQueue.CraftingEquipment.IsNullOrEmpty() && _forgeData.OpenedState == ForgeOpenedState.StandartEquipmentOpened)
                {
                    _craftingTimer.Initialize(Game.State.CraftQueue.CraftingTimer);
                    return true;
                }

                return false;
            }
        }

        [Bindable]
        private AsyncSprite CraftingEqipmentIcon
        {
            get { return Game.State.CraftQueue.CraftingEquipment.IsNullOrEmpty() ? null : IconPreloader.LoadIcon(new ItemId(Game.State.CraftQueue.CraftingEquipment)); }
        }

        [Bindable]
        private string CraftingEqipmentName
        {
            get { return Game.State.CraftQueue.CraftingEquipment.IsNullOrEmpty() ? string.Empty : new ItemId(Game.State.CraftQueue.CraftingEquipment).GetLocalizedName(); }
        }

        [Bindable]
        private bool IsCraftingEqipmentInSet
        {
            get { return !Game.State.CraftQueue.CraftingEquipment.IsNullOrEmpty() && !Game.Data.GetEquipmentItemDescriptor(Game.State.CraftQueue.CraftingEquipment).CroppedSetId.IsNullOrEmpty();}
        }

        [Bindable]
        private string CraftingEqipmentSetName
        {
            get { return Game.State.CraftQueue.CraftingEquipment.IsNullOrEmpty() ? string.Empty : new ItemId(Game.Data.GetEquipmentItemDescriptor(Game.State.CraftQueue.CraftingEquipment).CroppedSetId).GetLocalizedName(); }
        }

        [Bindable(ReturnType = typeof(ItemRarityKind))]
        private Enum CraftingEqipmentSetRarity
        {
            get { return (ItemRarityKind)(Game.State.CraftQueue.CraftingEquipment.IsNullOrEmpty() ? Enum.GetValues(typeof(ItemRarityKind)).Length : Game.Data.GetEquipmentSetDescriptor(Game.Data.GetEquipmentItemDescriptor(Game.State.CraftQueue.CraftingEquipment).CroppedSetId).Tier);}
        }

        [Bindable] private bool IsInCategory { get { return _forgeData is object && _forgeData.OpenedState == ForgeOpenedState.CategoriesOpened; } }

        [Bindable] public int Filter { get { return (int)_equipmentKind; } }

        [Bindable]
        public bool IsEquipmentKindActive(int kind)
        {
            return (int)_equipmentKind == kind;
        }

        [Bindable] private bool AnyEquipmentAvailable { get; set; }

        public class ForgeData : CityCellId
        {
            public ForgeOpenedState OpenedState;
        }

        [Bindable(ReturnType = typeof(ForgeOpenedState))]
        public Enum State
        {
            // Before any activation _forgeData is null, and the state reads as CategoriesOpened.
            get { return _forgeData is null ? ForgeOpenedState.CategoriesOpened : _forgeData.OpenedState; }
        }

        public enum ForgeOpenedState
        {
            CategoriesOpened,
            StandartEquipmentOpened,
            SetsEquipmentOpened
        }

        /// <summary>
        /// equipmentCount -1 accepts any size; otherwise the set must have exactly that many
        /// components. The set tier must not exceed the current SetTierUnlock boost value.
        /// </summary>
        private static bool FilterSets(SetDescriptor descriptor, int equipmentCount)
        {
            var setDescr = Game.Data.GetEquipmentSetDescriptor(descriptor.CroppedId);
            // CanCraft and the component count come from the set descriptor looked up by
            // CroppedId, while the tier compared with the boost comes from the passed descriptor.
            return setDescr.CanCraft &&
            (equipmentCount == -1 || equipmentCount == setDescr.EquipmentComponentsCroppedIds.Count) &&
            !(Game.State.BoostsBag.GetCurrentValue(BoostKind.SetTierUnlock) < (ulong)descriptor.Tier);
        }

        /// <summary>
        /// Without a forge cell, or with a level-0 forge, this opens the quest that triggers on
        /// building the forge at level 1 (if one exists) and returns. Otherwise it opens the window
        /// on a new ForgeData in the standard-equipment state.
        /// </summary>
        public void Open(EquipmentKind kind)
        {
            var cityCell = Game.State.City.GetCellId(BuildingType.Forge);

            int forgeLevel = 0;
            if (cityCell is object)
            {
                var forge = Game.CityRoot.GetBuilding(cityCell.Id);
                forgeLevel = forge.Level;
            }

            if (cityCell is null || forgeLevel == 0)
            {
                var quest = Game.Data.GetAllQuests().FirstOrDefault(q => q.TriggerAction == QuestTrigger.BuildTrigger
                                                                         && q.TriggerBuilding.BuildingType == BuildingType.Forge && q.TriggerBuilding.Level == 1);
                if (quest is object)
                {
                    Game.UI.GetTab<QuestInfoTab>(WindowId.QuestInfo).Open(quest, false);
                }
                return;
            }

            _equipmentKind = kind;

            // Resets the previously held data object; the new object passed to OpenWindow is a
            // separate instance.
            if (_forgeData is object) _forgeData.OpenedState = ForgeOpenedState.CategoriesOpened;

            var forgeData = new ForgeData
            {
                Id = cityCell.Id,
                OpenedState = ForgeOpenedState.StandartEquipmentOpened,
            };

            OpenWindow(forgeData);
        }

        /// <summary>
        /// Requires _forgeData, which ActivateCore sets. The position is saved under the old kind
        /// before _equipmentKind changes. Kind value 0 switches to the sets state and any other
        /// kind to the standard list; listeners are told about the new kind after the refill.
        /// </summary>
        public void OpenCraftList(int equipmentKind)
        {
            SaveInfiniteScrollPosition();
            _equipmentKind = (EquipmentKind)equipmentKind;
            RaisePropertyChanged("Filter");
            if (_equipmentKind == 0)
            {
                _forgeData.OpenedState = ForgeOpenedState.SetsEquipmentOpened;
            }
            else
            {
                _forgeData.OpenedState = ForgeOpenedState.StandartEquipmentOpened;
            }

            RefillItems();
            if (OnFilterChanged != null) OnFilterChanged(equipmentKind);
        }

        public void OpenCraftItem()
        {
            // The crafting equipment id is used directly as the craft recipe id.
            Game.UI.GetTab<Forge_CraftItemTab>(WindowId.CraftEquipmentItem).Open(Game.Data.GetCraftRecipeDescriptor(Game.State.CraftQueue.CraftingEquipment));
        }

        public void OpenSets()
        {
            _forgeData.OpenedState = ForgeOpenedState.SetsEquipmentOpened;
            RefreshTabs(ParentWindow.GetTab(typeof(Forge_SetsTab)));
        }


        /// <summary>
        /// Data that is not a ForgeData is wrapped: a CityCellId keeps its id, and anything else
        /// gets the fixed id 12. The wrapped object is saved to the UI history so that going back
        /// restores it.
        /// </summary>
        protected override void ActivateCore(object data)
        {
            _forgeData = data as ForgeData;

            if (_forgeData is null)
            {
                _forgeData = data is CityCellId ? new ForgeData
                {
                    Id = ((CityCellId)data).Id,
                    OpenedState = ForgeOpenedState.CategoriesOpened
                } : new ForgeData
                {
                    Id = 12,
                    OpenedState = ForgeOpenedState.CategoriesOpened
                };

                Game.UI.Manager.SaveTabDataToHistory(_forgeData);
            }


            _setsData = Game.Data.GetAllEquipmentSets();
            // Expanded sets are cleared on each activation; restoring a saved scroll position can
            // bring them back.
            _openedSets = new List<SetDescriptor>();


            Game.UI.Manager.SetBackCallback(BackCallback);
            // RefillItems reruns on every craft queue change for as long as this tab's Lifetime
            // lasts.
            Game.State.CraftQueue.ListenQueueChanged(Lifetime, RefillItems);

            RefillItems();

            // On PC the category screen is skipped: the list for the current kind opens at once.
            if (Game.IsPCVersion) OpenCraftList((int)_equipmentKind);
        }

        protected override void DeactivateCore()
        {
            SaveInfiniteScrollPosition();
            Game.UI.Manager.SetBackCallback(null);
        }

        /// <summary>
        /// Save position in _infiniteScrollPosition
        /// </summary>
        private void SaveInfiniteScrollPosition()
        {
            // Nothing is saved before the scroll has been initialized. An existing entry for the
            // kind is removed first, so Add below cannot hit a duplicate key.
            if (!_infiniteScroll.Initialized) return;
            if (_infiniteScrollPositions.ContainsKey(_equipmentKind))
            {
                _infiniteScrollPositions.Remove(_equipmentKind);
            }

            var currentPos = _infiniteScroll.SaveScrollPosition().ToScrollData();
            var infiniteScrollPositions = new List<ScrollData>();

            // Example: kind 0 on tab 2 stores the snapshot with its open sets at
            // _filterScrollDatas[2], then copies all four slots into the dictionary. Any other
            // kind stores a one-element list.
            if (_equipmentKind == 0)
            {
                if (currentPos != null)
                {
                    // The expanded-set list moves into the snapshot and a new list is started, so
                    // later expansions do not change the saved one.
                    currentPos.openSets = _openedSets;
                    _openedSets = new List<SetDescriptor>();
                    _filterScrollDatas[_selectedTabIndex] = currentPos;
                }

                infiniteScrollPositions = _filterScrollDatas.ToList();
            }
            else
            {
                infiniteScrollPositions.Add(currentPos);
            }

            _infiniteScrollPositions.Add(_equipmentKind, infiniteScrollPositions);
        }

        /// <summary>
        /// Refresh position from _infiniteScrollPosition
        /// </summary>
        private void RefreshInfiniteScrollPosition()
        {
            // Ordinary kinds use entry 0 and kind 0 uses the entry for the current set tab. A
            // missing or null entry (a tab never saved) falls back to a full rebuild. Both paths
            // raise OnItemsRefilled.
            _infiniteScrollPositions.TryGetValue(_equipmentKind, out var infiniteScrolls);
            if (infiniteScrolls is object)
            {
                var scroll = infiniteScrolls[0];
                if (_equipmentKind == 0)
                {
                    scroll = infiniteScrolls[_selectedTabIndex];
                }

                if (scroll is object)
                {
                    _openedSets = scroll.openSets;
                    _infiniteScroll.RefreshContent(scroll);
                    if (OnItemsRefilled is object) OnItemsRefilled();
                    return;
                }
            }

            _infiniteScroll.RebuildContent();
            if (OnItemsRefilled is object) OnItemsRefilled();
        }

        /// <summary>
        /// Called back by Forge_SetItem when a set row expands or collapses. The list stays free of
        /// duplicates, and the refresh makes the rows query their state again.
        /// </summary>
        private void ChangeSetState(SetDescriptor set, bool isOpened)
        {
            if (isOpened)
            {
                if (!_openedSets.Contains(set)) _openedSets.Add(set);
            }
            else
            {
                if (_openedSets.Contains(set)) _openedSets.Remove(set);
            }
            _infiniteScroll.RefreshContent();
        }

        /// <summary>
        /// AnyEquipmentAvailable starts true, so the categories state never reports an empty list.
        /// </summary>
        private void RefillItems()
        {
            AnyEquipmentAvailable = true;
            if (_forgeData.OpenedState == ForgeOpenedState.StandartEquipmentOpened)
            {
                _data = Game.Data.GetAllCraftRecipes().Where(e => InFilter(e.EquipmentDescriptorCroppedId)).ToList();

                SortDataForTutorial();

                AnyEquipmentAvailable = _data.Count != 0;
            }

            if (_forgeData.OpenedState == ForgeOpenedState.SetsEquipmentOpened)
            {
                _filteredSets = new List<SetDescriptor>();
                // Set tabs filter by component count: 0 gives 2-piece sets, 1 gives 4-piece, 2
                // gives 5- or 6-piece, and 3 gives any size. Any other index leaves the empty
                // list.
                switch (_selectedTabIndex)
                {
                    case 0:
                        // Where builds a lazy query, so FilterSets runs again on each later Any,
                        // Count or ToList.
                        _filteredSets = _setsData.Where(descriptor => FilterSets(descriptor, 2));
                        break;
                    case 1:
                        _filteredSets = _setsData.Where(descriptor => FilterSets(descriptor, 4));
                        break;
                    case 2:
                        _filteredSets = _setsData.Where(descriptor => FilterSets(descriptor, 5) || FilterSets(descriptor, 6));
                        break;
                    case 3:
                        _filteredSets = _setsData.Where(descriptor => FilterSets(descriptor, -1));
                        break;
                }

                AnyEquipmentAvailable = _filteredSets.Any();
            }

            // Restoring the scroll is deferred through the UnityDispatcher, so it runs after
            // RebindAll below rather than inside this call.
            UnityDispatcher.Instance.DispatchLater(RefreshInfiniteScrollPosition);

            RebindAll();
        }

        /// <summary>
        /// During the tutorial, for the Weapon kind, the recipe whose equipment matches that of
        /// "Equipment1027" is moved to the top of the list.
        /// </summary>
        private void SortDataForTutorial()
        {
            if (Game.TutorialManager.TutorialInProgress && _equipmentKind == EquipmentKind.Weapon)
            {
                var recipe = Game.Data.GetCraftRecipeDescriptor("Equipment1027");
                var targetIndex = _data.FindIndex(descr => descr.EquipmentDescriptorCroppedId == recipe.EquipmentDescriptorCroppedId);
                var val = _data[targetIndex];
                _data.RemoveAt(targetIndex);
                _data.Insert(0, val);
            }
        }

        /// <summary>
        /// Returning false leaves the back action to the default handling, both at the category
        /// screen and on PC. Otherwise the tab goes back to categories and consumes the back
        /// action.
        /// </summary>
        private bool BackCallback()
        {
            if (_forgeData.OpenedState == ForgeOpenedState.CategoriesOpened || Game.IsPCVersion)
                return false;

            _forgeData.OpenedState = ForgeOpenedState.CategoriesOpened;

            RefillItems();
            return true;
        }

        /// <summary>
        /// Rejects items with tier 0, and set items whose tier exceeds the SetTierUnlock boost. The
        /// rest must be craftable, belong to the current kind's category and be within
        /// ItemTierUnlock. Example: with ItemTierUnlock at 3, a tier-4 item is excluded. A lookup
        /// that throws is logged and counts as not matching.
        /// </summary>
        private bool InFilter(string equipmentId)
        {
            try
            {
                var recipeDescr = Game.Data.GetEquipmentItemDescriptor(equipmentId);
                
                // Not an equipment recipe
                if (recipeDescr is null) return false;
                
                if (recipeDescr.Tier == 0) return false;
                if (!string.IsNullOrEmpty(recipeDescr.CroppedSetId) && Game.State.BoostsBag.GetCurrentValue(BoostKind.SetTierUnlock) < (ulong)recipeDescr.Tier) return false;
                return recipeDescr.CanCraft &&
                       recipeDescr.EquipmentSlot.IsInCategory(_equipmentKind) &&
                       !(Game.State.BoostsBag.GetCurrentValue(BoostKind.ItemTierUnlock) < (ulong)recipeDescr.Tier);
            }
            catch
            {
                Debug.LogWarning($"Can't find {equipmentId} in GD");
                return false;
            }
        }

        public GameObject GetListItem(int index, int itemType, GameObject obj)
        {
            // A recycled object is reused; a new one is created only when the scroll passes null.
            if (obj == null)
            {
                if (itemType == 0)
                {
                    obj = Instantiate(_itemPrefab.gameObject);
                }

                if (itemType == 1)
                {
                    obj = Instantiate(_setPrefab.gameObject);
                }
            }

            if (itemType == 0)
            {
                RectTransform rect = obj.GetComponent<RectTransform>();
                // Each row gets the prefab's size again, including recycled objects.
                rect.sizeDelta = _itemPrefab.GetComponent<RectTransform>().sizeDelta;

                var item = obj.GetComponent<Forge_EquipmentItem>();
                item.RecipeDesc = _data[index];
            }

            if (itemType == 1)
            {
                // The lazy set query is evaluated again for each row requested.
                var sets = _filteredSets.ToList();

                var set = sets[index];
                var script = obj.GetComponent<Forge_SetItem>();

                if (_openedSets is null) _openedSets = new List<SetDescriptor>();
                // The row shows as expanded if the set is in _openedSets, and it reports toggles
                // through ChangeSetState.
                script.Init(set, false, _openedSets.Contains(set), ChangeSetState);
            }

            return obj;
        }

        public int GetItemCount()
        {
            var count = 0;
            // The category screen has no rows, so the scroll stays empty there.
            switch (_forgeData.OpenedState)
            {
                case ForgeOpenedState.CategoriesOpened:
                    count = 0;
                    break;
                case ForgeOpenedState.StandartEquipmentOpened:
                    count = _data.Count;
                    break;
                case ForgeOpenedState.SetsEquipmentOpened:
                    count = _filteredSets.Count();
                    break;
            }

            return count;
        }

        public int GetItemType(int index)
        {
            // The row type depends only on the state; index is unused, so all rows in a list share
            // one type.
            return _forgeData.OpenedState == ForgeOpenedState.SetsEquipmentOpened ? 1 : 0;
        }

        public Action OnItemsRefilled;

        public Action<int> OnFilterChanged;

        /// <summary>
        /// A lazy query over _setsData; it stays null until the first refill in the sets state.
        /// </summary>
        IEnumerable<SetDescriptor> _filteredSets;

        /// <summary>
        /// Opens the general info tab of the forge research.
        /// </summary>
        public void OpenSetResearch()
        {
            Game.UI.GetTab<GeneralInfoTab>(WindowId.GeneralInformation).Open(ForgeResearchId);
        }
    }
}
