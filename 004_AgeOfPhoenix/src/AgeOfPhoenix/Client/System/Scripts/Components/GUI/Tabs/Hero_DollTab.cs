/*
 * Drives the hero paper-doll screen for either the local player or another user. ActivateCore
 * decides whose hero to show: the local player, a UserStats passed in, or a UserId resolved
 * through Rpc.GetUserInfoEx. It stores that choice in _hero, _userStats and _userId and then binds
 * the view. The [Bindable] properties compute text, progress values and per-slot icon, set and
 * rarity data from those fields each time they are read. For the local player the data comes from
 * State, and listeners tied to Lifetime trigger rebinds; for anyone else it comes from the stored
 * UserStats. Slot buttons pass an index from 0 to 5 that is translated into an equipment kind and
 * an equipment slot.
 */
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using MelteLio.StrategyX.Common.Api;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using Binding;
using I2.Loc;
using MelteLio.StrategyX.Client.Assets.System.Scripts.Extensions;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Core;
using MelteLio.StrategyX.Client.Assets.System.Scripts.Components.Tutorial;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs;

namespace AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs
{
    public partial class Hero_DollTab : ATab
    {
        /// <summary>
        /// Unity fills this array from the serialized prefab or scene, not from code in this class.
        /// </summary>
        [SerializeField]
        protected EquipmentButtonWidget[] _equipmentSlots;
        /// <summary>
        /// The hero on display. It is null until an activation sets it, and while it is null every
        /// hero-based property returns null, false or a full bar instead of throwing.
        /// </summary>
        protected HeroInfo _hero = null;
        /// <summary>
        /// Holds the stats of the user being viewed. TotalXp and every non-self equipment lookup
        /// dereference it, so viewing another player requires it to be set first.
        /// </summary>
        protected UserStats _userStats = null;
        /// <summary>
        /// Identifies whose hero is shown. IsSelf compares it with the local player, and every full
        /// activation assigns it before IsSelf is first read.
        /// </summary>
        protected UserId _userId = null;
        /// <summary>
        /// Holds the sets the hero wears. Each activation replaces it with a new empty list, and
        /// GetSlotSet searches it by slot.
        /// </summary>
        protected List<EquippedSet> _activeSets;


        [Bindable]
        protected string Name
        {
            get
            {
                // Returns null when no hero is loaded.
                return _hero?.NameInfo.Name;
            }
        }

        [Bindable]
        protected string Level
        {
            get
            {
                return _hero?.Level.ToString();
            }
        }


        [Bindable]
        protected string NextLevel
        {
            get
            {
                if (_hero == null)
                {
                    return null;
                }

                // At max level this is an empty string rather than null, so the label is blanked
                // but still bound.
                return _hero.IsMaxLevelReached() ? string.Empty : (_hero.Level + 1).ToString();
            }
        }


        [Bindable]
        protected string XpCurrent
        {
            get
            {
                // Reads TotalXp, which switches between the local inventory and the viewed user's
                // stats.
                return _hero?.GetXpOnLevel(TotalXp).ToCommaString();
            }
        }


        [Bindable]
        protected string XpToNextLevel
        {
            get
            {
                if (_hero == null)
                {
                    return null;
                }

                ulong xpToNextLevel = _hero.GetXpToNextLevel();
                // ulong.MaxValue is treated as "no next level" and shown as the literal MAX.
                return xpToNextLevel == ulong.MaxValue ? "MAX" : xpToNextLevel.ToCommaString();
            }
        }


        [Bindable]
        protected string XpProgressInfo
        {
            get
            {
                if (_hero == null)
                {
                    return null;
                }

                ulong xpOnLvl = _hero.GetXpOnLevel(TotalXp);
                ulong nwxt = _hero.GetXpToNextLevel();
                // Covers both the max-level value and zero, so the division below never divides by
                // zero.
                if (nwxt == ulong.MaxValue || nwxt == 0)
                {
                    return "-";
                }
                else
                {
                    // Math.Round uses banker's rounding by default. For example, 250 of 1000 XP
                    // gives "25%", while 12.5 rounds to "12%".
                    return string.Format("{0}%", Math.Round(100.0 * xpOnLvl / nwxt));
                }
            }
        }


        [Bindable]
        protected float XpProgress
        {
            get
            {
                // Shows a full bar both at max level and when no hero is loaded.
                return (_hero == null || _hero.IsMaxLevelReached()) ? 1 : _hero.GetXpProgress(TotalXp);
            }
        }


        [Bindable]
        protected float XpShaderProgress
        {
            get
            {
                // Converts the 0..1 XP fraction into the shader offset range produced by
                // ShaderProgress.
                return ShaderProgress(XpProgress);
            }
        }


        [Bindable]
        protected bool IsMaxLevelReached
        {
            get
            {
                // Returns false rather than null when no hero is loaded, because this is a bool
                // binding.
                return _hero != null && _hero.IsMaxLevelReached();
            }
        }


        [Bindable]
        protected string EnergyCurrent
        {
            get
            {
                // Energy always comes from the local inventory, even when another player's hero is
                // shown.
                return State.Inventory.Energy.Count.ToCommaString();
            }
        }

        
        [Bindable]
        protected string EnergyMax
        {
            get
            {
                // The energy cap is the current boost value, not a fixed number.
                return State.BoostsBag.GetCurrentValue(BoostKind.HeroEnergyMaxValue).ToCommaString();
            }
        }


        [Bindable]
        protected float EnergyProgress
        {
            get
            {
                return State.Inventory.EnergyFillProgress;
            }
        }


        [Bindable]
        protected float EnergyShaderProgress

        {
            get
            {
                return ShaderProgress(EnergyProgress);
            }
        }
        [Bindable]
        protected bool ShowSkillPoints
        {
            get
            {
                // Hides the skill-point badge when the count is zero.
                return State.Inventory.HeroSkillPoints.Count != 0;
            }
        }

        [Bindable]
        protected bool ShowSkillPointsInvaders
        {
            get
            {
                return State.Inventory.HeroSkillPointsInvaders.Count != 0;
            }
        }



        [Bindable]
        protected string SkillPointsMain
        {
            get
            {
                return State.Inventory.HeroSkillPoints.Count.ToString();
            }
        }
        [Bindable]
        protected string SkillPointsInvaders
        {
            get
            {
                return State.Inventory.HeroSkillPointsInvaders.Count.ToString();
            }
        }

        [Bindable]
        protected AsyncSprite Skin
        {
            get
            {
                // The sprite may still be loading when returned; AsyncSprite is handed straight to
                // the binding.
                return _hero == null ? null : IconPreloader.LoadHeroSkin(_hero);
            }
        }


        [Bindable]
        protected AsyncSprite WeaponIcon
        {
            get
            {
                // Reads the both-arms slot, and GetEquippedItem falls back to the generic Weapon
                // slot when that slot is empty.
                return GetSlotIcon(EquipmentSlot.WeaponBothArmsSlot); //hint должно быть для weapon но мне нужно отображать секиру для секери\щита и секары для секиры
            }
        }


        [Bindable]
        protected bool IsWeaponInSet
        {
            get
            {
                return IsItemInSet(EquipmentSlot.WeaponBothArmsSlot);
            }
        }


        [Bindable(ReturnType = typeof(ItemRarityKind))]
        protected Enum WeaponRarity
        {
            get
            {
                return GetRarity(EquipmentSlot.WeaponBothArmsSlot);
            }
        }
        /// <summary>
        /// This flag is reset to false in RebindOnHeroInfoChanged and set to true by
        /// GetEquippedItem when the weapon fallback finds an item.
        /// </summary>
        [Bindable]
        protected bool IsTwoHendWeapon { get; set; }

        [Bindable]
        protected AsyncSprite AmuletsIcon
        {
            get
            {
                return GetSlotIcon(EquipmentSlot.NeckSlot);
            }
        }


        [Bindable]
        protected bool IsAmuletInSet
        {
            get
            {
                return IsItemInSet(EquipmentSlot.NeckSlot);
            }
        }


        [Bindable(ReturnType = typeof(ItemRarityKind))]
        protected Enum AmuletsRarity
        {
            get
            {
                return GetRarity(EquipmentSlot.NeckSlot);
            }
        }

        [Bindable]
        protected AsyncSprite HelmetIcon
        {
            get
            {
                return GetSlotIcon(EquipmentSlot.HeadSlot);
            }
        }


        [Bindable]
        protected bool IsHelmetInSet
        {
            get
            {
                return IsItemInSet(EquipmentSlot.HeadSlot);
            }
        }


        [Bindable(ReturnType = typeof(ItemRarityKind))]
        protected Enum HelmetRarity
        {
            get
            {
                return GetRarity(EquipmentSlot.HeadSlot);
            }
        }

        [Bindable]
        protected AsyncSprite ArmorIcon
        {
            get
            {
                return GetSlotIcon(EquipmentSlot.ChestSlot);
            }
        }


        [Bindable]
        protected bool IsArmorInSet
        {
            get
            {
                return IsItemInSet(EquipmentSlot.ChestSlot);
            }
        }


        [Bindable(ReturnType = typeof(ItemRarityKind))]
        protected Enum ArmorRarity
        {
            get
            {
                return GetRarity(EquipmentSlot.ChestSlot);
            }
        }

        [Bindable]
        protected AsyncSprite ShieldIcon
        {
            get
            {
                return GetSlotIcon(EquipmentSlot.WeaponRightArmSlot);
            }
        }


        [Bindable]
        protected bool IsShieldInSet
        {
            get
            {
                return IsItemInSet(EquipmentSlot.WeaponRightArmSlot);
            }
        }


        [Bindable(ReturnType = typeof(ItemRarityKind))]
        protected Enum ShieldRarity
        {
            get
            {
                return GetRarity(EquipmentSlot.WeaponRightArmSlot);
            }
        }


        [Bindable]
        protected AsyncSprite BootsIcon
        {
            get
            {
                return GetSlotIcon(EquipmentSlot.LegsSlot);
            }
        }


        [Bindable]
        protected bool IsBootsInSet
        {
            get
            {
                return IsItemInSet(EquipmentSlot.LegsSlot);
            }
        }


        [Bindable(ReturnType = typeof(ItemRarityKind))]
        protected Enum BootsRarity
        {
            get
            {
                return GetRarity(EquipmentSlot.LegsSlot);
            }
        }

        [Bindable]
        protected bool IsSelf
        {
            get
            {
                // Every equipment lookup branches on this value, choosing live State data for the
                // local player and _userStats for anyone else.
                return State.IsPlayer(_userId);
            }
        }

        /// <summary>
        /// Maps a 0..1 fraction linearly onto a shader offset from 0.38 down to -0.45, then clamps
        /// the result. For example, 0 gives 0.38, 0.5 gives 0.38 - 0.5 * 0.83 = -0.035, and 1 gives
        /// -0.45.
        /// </summary>
        protected float ShaderProgress(float percentProgress)
        {
            float topPercent = 0f;
            float lowPercent = 0.38f;
            float bandPercentWidth = lowPercent - topPercent;
            float progress = lowPercent - percentProgress * (bandPercentWidth + 0.45f);
            // The clamps keep fractions outside 0..1 inside the [-0.45, 0.38] band.
            if (progress < -0.45f)
            {
                progress = -0.45f;
            }
            if (progress > 0.38f)
            {
                progress = 0.38f;
            }
            return progress;
        }

        /// <summary>
        /// For the local player this uses the live XP count; otherwise it needs _userStats to be
        /// set.
        /// </summary>
        protected ulong TotalXp => IsSelf ? State.Inventory.XP.Count : _userStats.TotalXp;


        

        public override void Open()
        {
            // Opens the window anchored on the city's hero house cell.
            CityCellId baseHeroCell = State.City.GetCellId(BuildingType.HeroHouse);
            OpenWindow(baseHeroCell);
        }

        /// <summary>
        /// Re-entry with a hero already loaded and no new UserStats or UserId in the data skips
        /// re-resolving the user and only refreshes. For
        /// your own hero the info is re-read from State and the listeners are attached again,
        /// because subscriptions are tied to Lifetime. Another player's hero keeps the stats it was
        /// given before.
        /// </summary>
        protected override void ActivateCore(object data)
        {
            // Resetting the list here means GetSlotSet sees no sets until SetActiveSets runs
            // through RebindOnHeroInfoChanged.
            _activeSets = new List<EquippedSet>();
            if (!IsFirstTimeOpened && _hero != null && !(data is UserStats) && !(data is UserId))
            {
                if (IsSelf)
                {
                    _hero = State.Hero.HeroInfo;
                    SubscribeToMyHeroChanged();
                }

                RebindOnHeroInfoChanged(_hero);
                return;
            }
            // Clearing all three fields makes the new data fully replace whatever hero was shown
            // before.
            _userStats = null;
            _hero = null;
            _userId = null;

            if (data is UserStats)
            {
                _userStats = (UserStats)data;
                _userId = _userStats.UserInfo.UserId;

            }
            else if(data is UserId)
            {
                _userId = (UserId)data;
            }
            else
            {
                // With no UserStats or UserId passed in, the local player's own hero is shown.
                _userId = State.StartUserInfo.UserId;
            }

            if (IsSelf)
            {
                _hero = State.Hero.HeroInfo;
                SubscribeToMyHeroChanged();
                RebindOnHeroInfoChanged(_hero);
            }
            else if (_userStats != null)
            {
                // Passed stats are applied synchronously, and binding then continues below.
                ApplyUserStats(_userStats);
            }
            else
            {
                // The reply arrives later, so this returns early and leaves binding and
                // IsFirstTimeOpened to ApplyUserStats. The tutorial check below is skipped on this
                // path.
                Loading = true;
                Rpc.GetUserInfoEx(_userId).Then(userProfileInfo =>
                {
                    ApplyUserStats(userProfileInfo);
                });
                return;
            }

            // The first activation has to make the bindings ready before rebinding; later
            // activations only rebind.
            if (IsFirstTimeOpened)
            {
                MakeBindReadyAndRebindAll();
            }
            else
            {
                RebindAll();
            }

            // Only starts the skill-upgrade mini tutorial for the player's own hero and never
            // while another tutorial is running.
            if (State.IsPlayer(_userId) && !TutorialManager.TutorialInProgress)
            {
                TutorialManager.TryStartMiniTutorial(MiniTutorialKind.UpgradeHeroSkills);
            }
            IsFirstTimeOpened = false;
        }

        /// <summary>
        /// Serves both the synchronous UserStats path and the Rpc callback. It ends the loading
        /// state, derives the hero from the stats, and performs the same first-time or repeat
        /// binding as ActivateCore.
        /// </summary>
        protected void ApplyUserStats(UserStats userStats)
        {
            Loading = false;
            _userStats = userStats;
            _hero = _userStats.GetHeroInfo();
            if (IsFirstTimeOpened)
            {
                MakeBindReadyAndRebindAll();
            }
            else
            {
                RebindAll();
            }

            IsFirstTimeOpened = false;
        }

        /// <summary>
        /// All three subscriptions are bound to Lifetime, which is why re-entry subscribes again
        /// instead of keeping old listeners.
        /// </summary>
        protected void SubscribeToMyHeroChanged()
        {
            State.Hero.ListenHeroChange(Lifetime, RebindOnHeroInfoChanged);
            State.Inventory.OnListenInventoryChanged(Lifetime, OnInventoryChanged);
            if (IsSelf)
            {
                // Any equipment change rebinds the whole view, which re-reads every slot icon, set
                // flag and rarity.
                State.Equipment.ListenForChange(Lifetime, inventoryDelta =>
                {
                    RebindAll();
                });
            }
        }

        /// <summary>
        /// Skips the rebind whenever the change contains at least one resource item. A change
        /// holding one resource and one equipment item therefore does not rebind.
        /// </summary>
        protected void OnInventoryChanged(InventoryItems list)
        {
            if (list.Items.Any(item => item.IsResource()))
            {
                return;
            }
            RebindAll();
        }

        /// <summary>
        /// IsTwoHendWeapon is reset first so that the slot getters read during RebindAll can set it
        /// again. SetActiveSets runs before the rebind so set lookups see current data.
        /// </summary>
        protected void RebindOnHeroInfoChanged(HeroInfo hero)
        {
            _hero = hero;
            IsTwoHendWeapon = false;
            SetActiveSets();
            RebindAll();
        }

        //возвращает сет в котором есть предмет соответствующий экземпляру объекта
        protected EquippedSet GetSlotSet(EquipmentSlot slot)
        {
            // List.Find returns the first matching set, or null when no active set covers the
            // slot.
            return _activeSets.Find(
                set => set.equippedItemSlots.Contains(slot)
            );
        }
        

        public void ChangeSkin()
        {
            // Opens the skin selection window.
            UI.GetTab<HeroChangeSkinTab>(WindowId.HeroChangeSkin).Open();
        }

        public void ChangeName()
        {
            // Opens the rename popup.
            UI.OpenPopup(PopupId.HeroChangeNamePopup);
        }

        public void OpenSkills()
        {
            // Opens the skill tree window.
            UI.GetTab<HeroSkillsTreeTab>(WindowId.HeroSkills).Open();
        }
        public void OpenBonuses()
        {
            // Opens the bonuses window.
            UI.GetTab<Hero_BonusesTab>(WindowId.HeroBonuses).Open();

        }
        public void OpenXp()
        {
            // Dereferences _hero, so this needs a loaded hero.
            if (_hero.IsMaxLevelReached())
            {
                return; //открывать шоп нет смысла
            }
            UI.GetTab<PurchaseShopItemsTab>(WindowId.PurchaseShopItems).Open(ShopKind.Xp);
        }

        public void OpenEnergy()
        {
            // Opens the shop on the energy category.
            UI.GetTab<PurchaseShopItemsTab>(WindowId.PurchaseShopItems).Open(ShopKind.Energy);
        }

        /// <summary>
        /// Takes a button index from 0 to 5. The kind and the slot are derived separately because
        /// index 0 and index 4 share the Weapon kind but map to different slots.
        /// </summary>
        public void EquipSlot(int slot)
        {
            EquipmentKind equipmentKind = SlotToEquipmentKind(slot);
            EquipmentSlot equipmenSlot = SlotIndexToEquipmentSlot(slot);
            // Emptiness is judged by kind rather than by slot. For the local player, any owned
            // item of that kind counts, whether or not it is equipped.
            bool isEmptySlot = !GetEquipmentItems(equipmentKind).Any();

            // When the slot is empty and the hero belongs to another player, nothing happens.
            if (isEmptySlot)
            {
                if (IsSelf)
                {
                    // The localization key is built from the kind's name plus "_Name". For
                    // example, Weapon gives the key Weapon_Name.
                    string content = string.Format(ScriptLocalization.HeroNoEquipmentContent, ScriptLocalization.Get(equipmentKind + "_Name"));
                    UI.OpenPopup(PopupId.YesNoDialogPopUp, new YesNoContent.Data
                    {
                        Content = content,
                        Title = ScriptLocalization.AttentionTitle,
                        AcceptEvent = () =>
                        {
                            // Accepting the dialog opens the forge window on the equipment tab
                            // with the missing kind preselected.
                            UI.GetTab<Forge_EquipmentTab>(WindowId.Forge, 2).Open(equipmentKind);
                        }
                    });
                }
            }
            else
            {
                if (IsSelf)
                {
                    UI.GetTab<Equipment_ItemsTab>(WindowId.EquipmentItems).Open(equipmentKind);
                }
                else
                {
                    // Shows the first of the other user's items that fits the clicked slot;
                    // FirstOrDefault yields null when none matches.
                    UI.GetTab<Equipment_ItemInfoTab>(WindowId.EquipmentItemInfo).OpenInfo(_userStats.EquippedGear.EquipmentItem.FirstOrDefault(item => item.IsInCategory(equipmenSlot)));
                }
            }
        }

        protected AsyncSprite GetSlotIcon(EquipmentSlot slot)
        {
            EquipmentItem item = GetEquippedItem(slot);
            // Returns null when nothing is equipped, so the slot shows no icon.
            return item == null ? null : IconPreloader.LoadIcon(new ItemId(item.EquipmentDescriptorWithLevelCroppedId));
        }

        protected bool IsItemInSet(EquipmentSlot slot)
        {
            EquipmentItem item = GetEquippedItem(slot);
            // Membership is looked up through State.Inventory using the item's cropped id, whoever
            // owns the item.
            return item != null && State.Inventory.IsItemInSet(new ItemId(item.EquipmentDescriptorWithLevelCroppedId).CroppedId);
        }

        protected bool IsItemInSet(EquipmentItem item)
        {
            // Uses the same check as the slot overload but takes an item directly; a null item
            // yields false.
            return item != null && State.Inventory.IsItemInSet(new ItemId(item.EquipmentDescriptorWithLevelCroppedId).CroppedId); //нельзя вовзращать сэт - т.к он по slot и есть множество - запрос бессмысленный
        }
        protected ItemRarityKind GetRarity(EquipmentSlot slot)
        {
            EquipmentItem item = GetEquippedItem(slot);
            // The item is fetched twice, so IsTwoHendWeapon may be set and announced on each of
            // the two calls.
            if (GetEquippedItem(slot) != null)
            {
                return new ItemId(item.EquipmentDescriptorWithLevelCroppedId).Rarity;
            }

            // An empty slot reports the Simple rarity.
            return ItemRarityKind.Simple;
        }

        /// <summary>
        /// The lookup order is the exact slot first. Then, for the WeaponBothArmsSlot and WeaponRightArmSlot
        /// positions only, an equipped item in the generic Weapon slot is used. Finding one there
        /// sets IsTwoHendWeapon, which the flag's binding is told about on every call.
        /// </summary>
        protected EquipmentItem GetEquippedItem(EquipmentSlot slot)
        {

            // Only equipped items count; owned but unequipped items in the slot are ignored.
            EquipmentItem item = GetEquipmentItems(slot).FirstOrDefault(i => i.IsEquipped);
            if (item == null)
            {
                //Раз нет слота Weapon то или секира или щит - иначе будет задница при подсчете дамага
                if ((slot == EquipmentSlot.WeaponBothArmsSlot || slot == EquipmentSlot.WeaponRightArmSlot))
                {
                    item = GetEquipmentItems(EquipmentSlot.Weapon).FirstOrDefault(i => i.IsEquipped);
                    if (item != null)
                    {
                        IsTwoHendWeapon = true;
                    }
                }
            }
            // The change notification fires on every call, even when the flag keeps its value.
            RaisePropertyChanged(nameof(IsTwoHendWeapon));
            return item;
        }

        protected IEnumerable<EquipmentItem> GetEquipmentItems(EquipmentKind kind)
        {
            if (IsSelf)
            {
                // For the local player all owned items are filtered by kind, so equipped and
                // unequipped items are both included.
                return State.Equipment.GetAllItems().Where(item => item.IsInCategory(kind));
            }

            // For another user only their equipped gear is searched.
            return _userStats.EquippedGear.EquipmentItem.Where(item => item.IsInCategory(kind));
        }

        protected IEnumerable<EquipmentItem> GetEquippedItems()
        {
            if (IsSelf)
            {
                return State.Equipment.GetAllItems().Where(item => item.IsEquipped);
            }

            return _userStats.EquippedGear.EquipmentItem.Where(item => item.IsEquipped);
        }

        protected IEnumerable<EquipmentItem> GetEquipmentItems(EquipmentSlot slot)
        {
            if (IsSelf)
            {
                // Slot membership for the local player is decided by the inventory.
                return State.Inventory.GetEquipmentItems(slot);
            }

            // For another user, each item's slot is resolved through its equipment descriptor.
            return _userStats.EquippedGear.EquipmentItem.Where(item => Data.GetEquipmentItemDescriptor(new ItemId(item.EquipmentDescriptorWithLevelCroppedId).CroppedId).EquipmentSlot == slot);
        }

        /// <summary>
        /// WeaponBothArmsSlot and WeaponRightArmSlot both use the Weapon placeholder. The second asks for its
        /// alternate variant through the true flag.
        /// </summary>
        protected AsyncSprite GetEquipmentSlotSprite(EquipmentSlot slot)
        {
            switch (slot)
            {
                case EquipmentSlot.WeaponBothArmsSlot:
                {
                    return IconPreloader.LoadIcon(EquipmentKind.Weapon);
                }
                case EquipmentSlot.WeaponRightArmSlot:
                {
                    return IconPreloader.LoadIcon(EquipmentKind.Weapon, true);
                }
                case EquipmentSlot.LegsSlot:
                {
                    return IconPreloader.LoadIcon(EquipmentKind.Boots);
                }
                case EquipmentSlot.NeckSlot:
                {
                    return IconPreloader.LoadIcon(EquipmentKind.Amulets);
                }
                case EquipmentSlot.HeadSlot:
                {
                    return IconPreloader.LoadIcon(EquipmentKind.Helmets);
                }
                case EquipmentSlot.ChestSlot:
                {
                    return IconPreloader.LoadIcon(EquipmentKind.Armor);
                }
            }
            // Slots without a placeholder return null.
            return null;
        }

        protected EquipmentKind SlotToEquipmentKind(int slot)
        {
            // Maps button indexes 0 and 4 to Weapon; any index outside 0..5 falls through to Sets.
            switch (slot)
            {
                case 0:
                case 4:
                {
                    return EquipmentKind.Weapon;
                }
                case 1:
                {
                    return EquipmentKind.Amulets;
                }
                case 2:
                {
                    return EquipmentKind.Helmets;
                }
                case 3:
                {
                    return EquipmentKind.Armor;
                }
                case 5:
                {
                    return EquipmentKind.Boots;
                }
                default:
                {
                    return EquipmentKind.Sets;
                }
            }
        }

        protected EquipmentSlot SlotIndexToEquipmentSlot(int index)
        {
            // Maps 0 to both arms, 1 to neck, 2 to head, 3 to chest, 4 to right arm and 5 to legs;
            // any other index yields UnknownEquipmentSlot.
            switch (index)
            {
                case 0:
                {
                    return EquipmentSlot.WeaponBothArmsSlot;
                }
                case 4:
                {
                    return EquipmentSlot.WeaponRightArmSlot;
                }
                case 1:
                {
                    return EquipmentSlot.NeckSlot;
                }
                case 2:
                {
                    return EquipmentSlot.HeadSlot;
                }
                case 3:
                {
                    return EquipmentSlot.ChestSlot;
                }
                case 5:
                {
                    return EquipmentSlot.LegsSlot;
                }
            }

            return EquipmentSlot.UnknownEquipmentSlot;
        }
    }


    /// <summary>
    /// Pairs a set descriptor with the slots and item ids of that set worn by the hero, so
    /// GetSlotSet can match a set by slot.
    /// </summary>
    public class EquippedSet : SetDescriptor
    {
        public List<EquipmentSlot> equippedItemSlots; //массив частей сета, попадающих на героя, для быстрой проверки итериацией foreach(var slot in EquippedItemSlots)
        /// <summary>
        /// Starts empty, like equippedItemSlots, and is not filled by the constructor.
        /// </summary>
        public List<string> equippedItems;

        public EquippedSet(string croopedSetId)
        {
            equippedItemSlots = new List<EquipmentSlot>();
            equippedItems = new List<string>();
            // CroppedId must be assigned before the lookup, because the descriptor is fetched by
            // that id.
            CroppedId = croopedSetId;
            SetDescriptor intSet = Data.GetEquipmentSetDescriptor(CroppedId);
            // Tier, component ids and levels are copied from the stored descriptor, which makes
            // this object usable wherever a SetDescriptor is expected.
            Tier = intSet.Tier;
            EquipmentComponentsCroppedIds = intSet.EquipmentComponentsCroppedIds;
            Levels = intSet.Levels;
        }
    }
}
