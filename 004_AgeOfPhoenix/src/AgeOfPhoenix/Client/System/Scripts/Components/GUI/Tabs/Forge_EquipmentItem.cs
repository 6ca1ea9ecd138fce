/*
 * Shows one forge recipe as a panel: the crafted item's icon, name and owned count, its silver and
 * hero-level requirements, its set, the ingredient widgets and per-level bonus tables. Assigning
 * RecipeDesc drives everything. It resolves the set, rebuilds the ingredient widgets while
 * recording the best rarity the player holds of each, turns those rarities into crafting chances,
 * and fills the item and set bonus lists. The bindable members read the recipe and live game state
 * each time they are evaluated, so RecipeDesc must be assigned before they are read. Equipment is
 * read through a static cache shared by all panels and refreshed at most once per frame.
 */
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.System.Core.Extensions;
using Binding;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.ResourceSystem;
using MelteLio.StrategyX.Common.Utils;
using UnityEngine;

namespace AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs
{
    public class Forge_EquipmentItem : AnItemsPanel , ITutorialValueObject
    {
        #region Properties

        [SerializeField] private Transform _requirementsContainer;
        [SerializeField] private GenericBindableWidget _requirementPrefab;
        [SerializeField] private Transform _bonusesContainer;
        [SerializeField] private Transform _setBonusesContainer;
        [SerializeField] private GenericBindableWidget _bonusItemPrefab;
        [SerializeField] private GenericBindableWidget _setBonusItemPrefab;
        [SerializeField] private EquipmentButtonWidget _setItemWidget;

        [Bindable] private AsyncSprite Icon => IconPreloader.LoadIcon(new ItemId(_recipeDesc.EquipmentDescriptorCroppedId));

        [Bindable] private string Name => new ItemId(_recipeDesc.EquipmentDescriptorCroppedId).GetLocalizedName();

        [Bindable] private SetDescriptor Set { get; set; }

        [Bindable] private bool IsSetItem => Set != null;

        [Bindable] private string SetName => Set == null ? string.Empty : new ItemId(Set.CroppedId).GetLocalizedName();

        /// <summary>
        /// With no set, this casts the number of ItemRarityKind members to the enum, a value used
        /// only for the no-set case; otherwise the set's Tier is used as the rarity.
        /// </summary>
        [Bindable(ReturnType = typeof(ItemRarityKind))] private global::System.Enum SetRarity => (ItemRarityKind)(Set==null? global::System.Enum.GetValues(typeof(ItemRarityKind)).Length : Set.Tier);

        [Bindable] private string ItemCount => AgeOfPhoenix.Client.Assets.System.Core.Game.State.Inventory.GetEquipmentItems(_recipeDesc.EquipmentDescriptorCroppedId).Count.ToString();
        
        [Bindable] private string SilverRequirement => _recipeDesc.SilverAmountRequirement.ToCommaString();

        [Bindable] private string LevelRequirement => _recipeDesc.HeroLevelRequirement.ToString();

        /// <summary>
        /// The recipe's silver requirement is cast to ulong to match the inventory count; the level
        /// check below does the same.
        /// </summary>
        [Bindable] private bool SilverRequirementMeet => AgeOfPhoenix.Client.Assets.System.Core.Game.State.Inventory.Silver.Count >= (ulong)_recipeDesc.SilverAmountRequirement;

        [Bindable] private bool LevelRequirementMeet => AgeOfPhoenix.Client.Assets.System.Core.Game.State.Hero.HeroInfo.Level >= (ulong)_recipeDesc.HeroLevelRequirement;

        CraftRecipeDescriptor _recipeDesc = null;
        
        /// <summary>
        /// Holds one entry per equipment or material ingredient, in ingredient order: the best
        /// rarity owned, or None. SetupRequirement appends to it, and the RecipeDesc setter clears
        /// it first so that recipes do not mix.
        /// </summary>
        private readonly List<ItemRarityKind> _bestCraftIngredientsPresented = new List<ItemRarityKind>();
        /// <summary>
        /// This is null when fewer than four ingredients are owned, and the percent getter then
        /// shows zero for every rarity.
        /// </summary>
        private Dictionary<ItemRarityKind, double> _craftingPercents = new Dictionary<ItemRarityKind, double>();

        /// <summary>
        /// Takes the rarity as an int so that the binding can pass it as a parameter. A null map or
        /// a missing rarity both show 0%.
        /// </summary>
        [Bindable]
        private string GetRarityCraftPercent(int rarity) =>
            _craftingPercents != null && _craftingPercents.TryGetValue((ItemRarityKind) rarity, out var percent)
                ? ((float)percent).ToPersentString()
                : 0f.ToPersentString();

        public CraftRecipeDescriptor RecipeDesc
        {
            get => _recipeDesc;
            // The order matters here. FillSetItem sets Set for the bindings, the list is cleared
            // before FillRequirements refills it, and FillBoosts reads the new recipe through the
            // getter.
            set
            {
                _recipeDesc = value;
                FillSetItem();
                _bestCraftIngredientsPresented.Clear();
                FillRequirements();
                FillBoosts();
            }
        }

        public void Craft()
        {
            // Clears the back callback and then opens the craft tab for this panel's recipe.
            AgeOfPhoenix.Client.Assets.System.Core.Game.UI.Manager.SetBackCallback(null);
            AgeOfPhoenix.Client.Assets.System.Core.Game.UI.GetTab<Forge_CraftItemTab>(WindowId.CraftEquipmentItem).Open(_recipeDesc);
        }
        
        #endregion

        #region Implementation

        /// <summary>
        /// Stores the frame number of the last refresh of _allItems. It is static, so every panel
        /// shares one snapshot per frame.
        /// </summary>
        private static int _framesCount;
        
        private static List<EquipmentItem> _allItems;
        /// <summary>
        /// The first read in a frame fetches all equipment; later reads in the same frame, from any
        /// panel, reuse that list.
        /// </summary>
        private static List<EquipmentItem> AllItems
        {
            get
            {
                if (_framesCount == Time.frameCount)
                    return _allItems;
                _framesCount = Time.frameCount;
                _allItems = AgeOfPhoenix.Client.Assets.System.Core.Game.State.Equipment.GetAllItems();
                return _allItems;
            }
        }

        /// <summary>
        /// Resolves the recipe item's set and shows which of the set's components the inventory
        /// holds. If there is no set, Set becomes null and the set widget is left as it is.
        /// </summary>
        private void FillSetItem()
        {
            if (_setItemWidget == null)
                return;

            var setId = AgeOfPhoenix.Client.Assets.System.Core.Game.Data.GetEquipmentItemDescriptor(_recipeDesc.EquipmentDescriptorCroppedId).CroppedSetId;

            Set = setId.IsNullOrEmpty() ? null : AgeOfPhoenix.Client.Assets.System.Core.Game.Data.GetEquipmentSetDescriptor(setId);
            if (Set == null)
                return;

            var setEquipmentItems = AgeOfPhoenix.Client.Assets.System.Core.Game.State.Inventory.GetEquipmentSetItems()
                                                                     .Where(item =>
                                                                                Set.EquipmentComponentsCroppedIds.Contains(
                                                                                    item.CroppedId()))
                                                                     .ToList();
            // Each cropped id is added only once, so owning two copies of one component counts
            // once in the equipped-set model.
            List<string> cropedIdsList = new List<string>();
            setEquipmentItems.ForEach(item =>
                                      {
                                          if (!cropedIdsList.Contains(item.CroppedId()))
                                              cropedIdsList.Add(item.CroppedId());
                                      });

            _setItemWidget.gameObject.SetActive(true);
            EquippedSet equippedSet = new EquippedSet(setId) {equippedItems = cropedIdsList};
            // Passes the set's Tier minus one, the tier shifted down by one as the widget takes
            // it.
            _setItemWidget.Init(equippedSet, Set.Tier - 1);
        }

        private void FillRequirements()
        {

            _requirementPrefab.gameObject.SetActive(false);
            ResetItems(_requirementsContainer, _requirementPrefab, _recipeDesc.CroppedIngredientIds, SetupRequirement);
            // None marks an ingredient the player does not own. Example: rarities [Rare, None,
            // Epic, Simple, Usual] leave four valid entries, so the probabilities are computed.
            var validCraftComponentsList =
                _bestCraftIngredientsPresented.Where(i => i != ItemRarityKind.None).ToList();
            _craftingPercents = validCraftComponentsList.Count < 4
                                    ? null
                                    : EquipmentRarityCalculator.GetCraftProbabilities(validCraftComponentsList);
        }

        /// <summary>
        /// Called by ResetItems for each ingredient id, in order. Equipment is matched against
        /// unequipped owned items, and materials against the inventory at each rarity. Ingredients
        /// of any other kind get only an icon and a name, and add nothing to the rarity list.
        /// </summary>
        private void SetupRequirement(GenericBindableWidget widget, string ingredientId)
        {
            var id = new ItemId(ingredientId);

            widget.SetValue("Icon", IconPreloader.LoadIcon(id));
            widget.SetValue("Name", id.GetLocalizedName());

            if (id.Kind == ItemKind.Equipment)
            {
                var rarity = HaveEquipment(AllItems, id);
                widget.SetValue("Meet", rarity != ItemRarityKind.None);

                // The lambda captures this ingredient's rarity. Clicking opens the ingredient's
                // own craft recipe only when none is owned; otherwise the click does nothing.
                widget.Click = () =>
                {
                    if (rarity == ItemRarityKind.None)
                    {
                        AgeOfPhoenix.Client.Assets.System.Core.Game.UI.Manager.SetBackCallback(null);
                        AgeOfPhoenix.Client.Assets.System.Core.Game.UI.GetTab<Forge_CraftItemTab>(WindowId.CraftEquipmentItem).Open(AgeOfPhoenix.Client.Assets.System.Core.Game.Data.GetCraftRecipeDescriptor(id.CroppedId));
                    }
                };
                _bestCraftIngredientsPresented.Add(rarity);
            }
            if (id.Kind == ItemKind.Material)
            {
                var rarity = HaveMaterial(id);
                widget.SetValue("Meet", rarity != ItemRarityKind.None);
                _bestCraftIngredientsPresented.Add(rarity);
            }
        }
        
        /// <summary>
        /// Fills one row per boost of the item's first level, with a column for each of six levels.
        /// The set's boosts are added the same way when the item belongs to a set.
        /// </summary>
        private void FillBoosts()
        {
            EquipmentDescriptor desc = AgeOfPhoenix.Client.Assets.System.Core.Game.Data.GetEquipmentItemDescriptor(RecipeDesc.EquipmentDescriptorCroppedId);

            var boost = 0;
            // The boost counter pairs each widget with the boost at the same index in every level.
            // This relies on ResetItems calling back in list order and on all levels listing
            // boosts in the same order.
            ResetItems(_bonusesContainer, _bonusItemPrefab, desc.Levels[0].ProvidedBoosts, (widget, item) =>
            {
                widget.SetValue("Name", item.GetLocalizedName());
                // Percent-kind values are stored in tenths, so 125 is shown as "12.5%".
                var isPersentage = item.Kind.ToString().EndsWith("Percent");
                // Reads levels 0 to 5 into Val1 to Val6, so the descriptor needs at least six
                // levels.
                for (int i = 0; i < 6; i++)
                {
                    float val = desc.Levels[i].ProvidedBoosts[boost].Value;
                    widget.SetValue(string.Format("Val{0}", i + 1)
                            , isPersentage ? string.Format("{0}%", val / 10f) : string.Format("{0}", val));
                }

                boost++;
            });

            // Without a set id or a set container, only the item's own bonuses are shown.
            if (string.IsNullOrEmpty(desc.CroppedSetId) || _setBonusesContainer == null)
                return;

            var setDescriptor = AgeOfPhoenix.Client.Assets.System.Core.Game.Data.GetEquipmentSetDescriptor(desc.CroppedSetId);
            boost = 0;
            ResetItems(_setBonusesContainer, _setBonusItemPrefab, setDescriptor.Levels[0].ProvidedBoosts, (widget, item) =>
            {
                widget.SetValue("Name", item.GetLocalizedName());
                widget.SetValue("Back", true);
                widget.SetValue("Line", false);
                var isPersentage = item.Kind.ToString().EndsWith("Percent");
                for (int i = 0; i < 6; i++)
                {
                    float val = setDescriptor.Levels[i].ProvidedBoosts[boost].Value;
                    // Set percent values are shown with a leading plus, so 50 appears as "+5%".
                    widget.SetValue(string.Format("Val{0}", i + 1)
                            , isPersentage ? string.Format("+{0}%", val / 10f) : string.Format("{0}", val));
                }

                boost++;
            });
        }

        private ItemRarityKind HaveMaterial(ItemId croppedId)
        {
            // Checks from Legendary down to Simple and returns the first rarity with a positive
            // stock, so the best owned material is reported.
            if (AgeOfPhoenix.Client.Assets.System.Core.Game.State.Inventory.Get(croppedId.GetWithRarity(ItemRarityKind.Legendary).Str) > 0)
                return ItemRarityKind.Legendary;
            if (AgeOfPhoenix.Client.Assets.System.Core.Game.State.Inventory.Get(croppedId.GetWithRarity(ItemRarityKind.Legendary).Str) > 0)
                return ItemRarityKind.Legendary;
            if (AgeOfPhoenix.Client.Assets.System.Core.Game.State.Inventory.Get(croppedId.GetWithRarity(ItemRarityKind.Epic).Str) > 0)
                return ItemRarityKind.Epic;
            if (AgeOfPhoenix.Client.Assets.System.Core.Game.State.Inventory.Get(croppedId.GetWithRarity(ItemRarityKind.Rare).Str) > 0)
                return ItemRarityKind.Rare;
            if (AgeOfPhoenix.Client.Assets.System.Core.Game.State.Inventory.Get(croppedId.GetWithRarity(ItemRarityKind.Usual).Str) > 0)
                return ItemRarityKind.Usual;
            if (AgeOfPhoenix.Client.Assets.System.Core.Game.State.Inventory.Get(croppedId.GetWithRarity(ItemRarityKind.Simple).Str) > 0)
                return ItemRarityKind.Simple;
            return ItemRarityKind.None;
        }

        /// <summary>
        /// Returns the rarity of the first unequipped item whose cropped id matches, in list order,
        /// which is not necessarily the best rarity owned. Equipped items never count.
        /// </summary>
        private ItemRarityKind HaveEquipment(IEnumerable<EquipmentItem> items, ItemId croppedId)
        {
            foreach (var item in items)
            {
                var id = new ItemId(item.EquipmentDescriptorWithLevelCroppedId);
                if (id.CroppedId == croppedId.Str && !item.IsEquipped)
                    return id.Rarity;
            }
            return ItemRarityKind.None;
        }

        /// <summary>
        /// Exposes the current recipe as the value that the tutorial reads from this panel.
        /// </summary>
        public object GetTutorialValue()
        {
            return _recipeDesc;
        }
        #endregion
    }
}
