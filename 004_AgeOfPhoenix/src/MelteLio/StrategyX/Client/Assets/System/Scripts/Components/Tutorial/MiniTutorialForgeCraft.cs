using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;
using DG.Tweening.Core;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs;

namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Components.Tutorial
{
    /// <summary>
    /// Обучение по изготовлению предмета в Кузнице. 
    /// </summary>
    public class MiniTutorialForgeCraft1 : TutorialStep
    {
        /// <summary>
        /// Подходит ли первую стадию обучения по изготовлению предмета в Кузнице. 
        /// </summary>
        public static bool CanStart()
        {
            //Если уже были предметы - то не запускаем.
            if (Game.State.Equipment.GetAllItems().Count > 0)
            {
                // Any existing equipment marks this walkthrough done for good, so it is never
                // offered again even if crafting was never taught.
                Game.TutorialManager.SetMiniTutorialDone(MiniTutorialKind.ForgeCraft);
                return false;
            }
            //Инструменты(техника 101) должна быть изучена на один уровень
            if (Game.State.ResearchLab.GetResearch("Tech101").Research.Level == 0)
                return false;
            //Вычисляем Id оружия, которое создастся
            CraftRecipeDescriptor recipeStage = Game.Data.GetCraftRecipeDescriptor("Equipment1027");
            //Проверяем есть ли нужные материалы
            foreach (string ingridient in recipeStage.CroppedIngredientIds)
            {
                // Every cropped ingredient of the weapon recipe must be present at least once in
                // inventory; one missing ingredient keeps the walkthrough from starting.
                if (!Game.State.Inventory.GetMaterials().Any(mat => mat.CroppedId.Equals(ingridient)))
                   return false;
            }
            // Passing all checks means no items yet, the Tech101 research at level 1 or higher,
            // and every ingredient on hand.
            return true;
        }

        #region Стадия №1, выбираем раздел "оружие" (любой предмет, кроме низкорангового Stone_hammer)

        CraftRecipeDescriptor _recipe;
        Forge_EquipmentTab _tab;
        Forge_CraftItemTab _tabItem;

        /// <summary>
        /// Set once a material has been picked, or at once on PC; on other platforms it decides
        /// whether the craft button or the material slot is highlighted next.
        /// </summary>
        bool _itemSelected;
        /// <summary>
        /// Set after the free boost is pressed; only then does closing the window count as success.
        /// </summary>
        bool _waitForExitButton;
        /// <summary>
        /// Read by the manager to decide whether the equip walkthrough follows this one.
        /// </summary>
        public bool SuccessFinished;

        private InfiniteScroll _infiniteScroll;

        public MiniTutorialForgeCraft1(Lifetime lifetime)
            : base(lifetime)
        {
        }

        /// <summary>
        /// Начать обучение 
        /// </summary>
        public override void Start()
        {
            // Both subscriptions are tied to the step's lifetime, so handlers stop firing once
            // that lifetime ends.
            Game.UI.Manager.SubscribeOnTutorialAction(Lifetime, OnTutorialAction);
            Game.UI.Manager.SubscribeOnUIAction(Lifetime, OnUIAction);
            // The forge may already be open when this starts, so the current tab is handled at
            // once rather than waiting for the next tab event.
            StartAction();
        }

        /// <summary>
        /// Обработка обучающих событий
        /// </summary>
        public override void OnTutorialAction(object obj)
        {
            Debug.LogWarning(string.Format("OnTutorialAction {0}", obj ?? "null"));

            //Нажали по кнопке "на вкладку с оружием" - закрыли попап ("выберите раздел каузница"), подсвечиваем элемент с обучением
            if (utils.IsAnchor(obj, TutorialAnchorKind.ButtonForgeWeapon))
            {
                popup.Hide();
                ProcessListEquipmentTab(_tab);
            }
            else if (utils.IsAnchor(obj, TutorialAnchorKind.ButtonForgeItemCraft))
            {
                // Pressing the highlighted recipe item leads to a tab-opened event, so nothing is
                // done here; falling through would reach Finish.
                return;
            }
            //Нажали на слот материала
            else if (utils.IsAnchor(obj, TutorialAnchorKind.ButtonForgeMaterialSlot))
            {
                // _tabItem is only set once the craft tab has opened, so this relies on that event
                // arriving before the slot press.
                ChooseMaterial(_tabItem);
            }
            //Нажали по кнопке "выбрать качество материала" - закрыли попап, подсвечиваем кнопку "выбрать"
            else if (utils.IsAnchor(obj, TutorialAnchorKind.ButtonForgeRaritySlot))
            {
                popup.Hide();
                utils.TryFindButton(_tabItem.transform, TutorialAnchorKind.ButtonForgeSelectRarity, ArrowDirection.ToDown);
            }
            //Нажали по кнопке "выбрать" - подсвечиваем кнопку "скрафтить"
            else if (utils.IsAnchor(obj, TutorialAnchorKind.ButtonForgeSelectRarity))
            {
                ProcessForge_CraftItemTab(_tabItem);
            }
            //Нажали по кнопке "скрафтить" - закрыли окно
            else if (utils.IsAnchor(obj, TutorialAnchorKind.ButtonForgeCraft))
            {
                popup.Hide();
                // The free boost button appears only some time after crafting starts, so the arrow
                // is placed once the button can be found.
                WaitForTrueThenAction(() => utils.FindButton(_tabItem.transform, TutorialAnchorKind.ButtonBoostFree) != null, () => utils.TryFindButton(_tabItem.transform, TutorialAnchorKind.ButtonBoostFree, ArrowDirection.ToDown));
            }
            else if (utils.IsAnchor(obj, TutorialAnchorKind.ButtonBoostFree))
            {
                utils.TryFindButton(Game.UI.Manager.transform, TutorialAnchorKind.ButtonWndExit, ArrowDirection.ToUp);
                // The exit button is found in the whole UI, not inside the forge tab.
                _waitForExitButton = true;
            }
            else if (utils.IsAnchor(obj, TutorialAnchorKind.ButtonWndExit) && _waitForExitButton)
                return;
            else
                Finish();
        }

        private void StartAction()
        {
            var tab = Game.UI.Manager.GetCurrentTab();
            if (tab is GeneralInfoTab)
                OnUIAction(UIActionKind.TabOpened, tab);

            if (tab is Forge_MaterialsTab)
                ProcessMaterialsTab(tab as Forge_MaterialsTab);
        }
        /// <summary>
        /// Обработка событий кинутых UIManager
        /// </summary>
        public override void OnUIAction(UIActionKind kind, object obj)
        {
            //ждём закрытия окна.
            if (kind == UIActionKind.UIClosed)
            {
                // Closing the window always ends this step; it counts as success only after the
                // free boost.
                if (_waitForExitButton)
                    SuccessFinished = true;
                // The TabOpened check below still runs for this event, but the kind cannot match.
                Finish();
            }
            //ждём откытия одного из табов.
            if (kind == UIActionKind.TabOpened)
            {
                //"Кузница" (открылась вкладка выбора искуственного предмета)
                if (obj is GeneralInfoTab)
                    ProcessGeneralInfoTab(obj as GeneralInfoTab);
                //"выбор предмета" 
                else if (obj is Forge_EquipmentTab)
                {
                    _tab = obj as Forge_EquipmentTab;
                    ProcessEquipmentTab(_tab);
                }
                //"создание предмета" 
                else if (obj is Forge_CraftItemTab)
                {
                    _tabItem = obj as Forge_CraftItemTab;
                    ProcessForge_CraftItemTab(obj as Forge_CraftItemTab);
                }
                else
                    Finish();
            }
        }

        //открылась вкладка "Кузница. Улучшения" 
        private void ProcessGeneralInfoTab(GeneralInfoTab tab)
        {
            // The general info tab is shared by buildings; only the weapon smithy continues the
            // walkthrough.
            if (tab.BuildingType == BuildingType.Forge)
            {
                //находим кнопку вкладки
                var goWnd = tab.ParentWindow;
                // The arrow points at the equipment tab's header in the parent window, so the
                // player switches tabs there.
                utils.SetArrowToTarget(goWnd.GetTabTransform(typeof(Forge_EquipmentTab)), null, false, ArrowDirection.ToUp);
                popup.ShowSmallLocale("TutorialText_ForgeCraft1", PopupPosition.Bottom);
            }
            else
                Finish();
        }

        /// <summary>
        /// открылась вкладка "Кузница. Выбор предмета"
        /// </summary>
        private void ProcessEquipmentTab(Forge_EquipmentTab tab)
        {
            // Kept so Finish can turn smooth scrolling back on after GetTargetItem turns it off.
            _infiniteScroll = tab.InfiniteScroll;
            //находим кнопку "предметы" и выделяем её
            utils.TryFindButton(tab.transform, TutorialAnchorKind.ButtonForgeWeapon, ArrowDirection.ToUp);
            popup.ShowSmallLocale("TutorialText_ForgeCraft2", PopupPosition.Upper);
        }

        //открылась вкладка "Кузница. Материалы"
        void ProcessMaterialsTab(Forge_MaterialsTab tab)
        {
            //Запускаем обучение, когда перешли в раздел Кузница -> Материалы
            var goWnd = tab.ParentWindow;
            utils.SetArrowToTarget(goWnd.GetTabTransform(typeof(Forge_EquipmentTab)), null, false, ArrowDirection.ToUp);
            popup.ShowSmallLocale("TutorialText_ForgeCraft1", PopupPosition.Bottom);
        }

        /// <summary>
        /// Обработка списка доступных относительно материалов предметов. 
        /// </summary>
        /// <param name="tab"></param>
        private void ProcessListEquipmentTab(Forge_EquipmentTab tab)
        {
            _infiniteScroll = tab.InfiniteScroll;
            // The same recipe CanStart checked; the rest of the walkthrough follows its
            // ingredients.
            _recipe = Game.Data.GetCraftRecipeDescriptor("Equipment1027");
            
            //Хардкодим доступность по ItemId (Stone_hammer)
            //Можно скрафтить Stone_hammer
            if (tab.EquipmentData.Any(item => item.EquipmentDescriptorCroppedId == _recipe.EquipmentDescriptorCroppedId))
            {
                //Привязываемся к таб, чтобы отловить момент его обновления и только тогда пробывать искать первый Stone_hammer в списке. 
                tab.OnItemsRefilled = () =>
                {
                    // Cleared on first call so a later list refresh does not start a second wait.
                    tab.OnItemsRefilled = null;
                    //Ждём, пока какой-нибудь Stone_hammer не появится на вкладке (на это могут уйти сотни миллисекунд)
                    WaitForTrueThenAction(() => GetTargetItem(tab, _recipe) != null);
                };
                //если выбрали не оружие, то отключаемся
                tab.OnFilterChanged = (equipmentKind) =>
                {
                    // Switching the filter to anything but weapons ends the walkthrough.
                    if (equipmentKind != (int)EquipmentKind.Weapon)
                        Finish();
                };
            }
        }

        /// <summary>
        /// Получить трансформ оружия с инструментом (Stone_hammer). 
        /// </summary>
        private Transform GetTargetItem(Forge_EquipmentTab tab, CraftRecipeDescriptor recipe)
        {
            //отключаем плавное перемещение итемов, иначе скрипт не сможет найти итемы до момента их полной остановки.
            _infiniteScroll.enabled = false;
            var itemsList = new List<Forge_EquipmentItem>();
            tab.ItemsContainer.GetComponentsInChildren(itemsList);
            // An empty container means the list has not been filled yet; returning null keeps the
            // wait going.
            if (itemsList.Count == 0)
                return null;
            foreach (Forge_EquipmentItem item in itemsList)
            {
                // Reference comparison with the recipe descriptor; the first matching widget gets
                // the arrow.
                if (item.GetTutorialValue() == recipe)
                {
                    utils.TryFindButton(item.transform, tab.EquipmentContainer, TutorialAnchorKind.ButtonForgeItemCraft, ArrowDirection.ToUp, true);
                    return item.transform;
                }
            }
            return null;
        }
        #endregion
        private void ProcessForge_CraftItemTab(Forge_CraftItemTab tab)
        {
            // On PC material choice is skipped; the craft button is shown straight away with its
            // hint.
            if(Game.IsPCVersion)
            {
                _itemSelected = true;
                popup.ShowSmallLocale("TutorialText_ForgeCraft5", PopupPosition.Upper);
                utils.TryFindButton(tab.transform, TutorialAnchorKind.ButtonForgeCraft, ArrowDirection.ToDown);
            }
            else
            {
                // The craft tab also fires through ProcessForge_CraftItemTab after the rarity is
                // chosen, and then _itemSelected leads to the craft button.
                if (_itemSelected)
                    utils.TryFindButton(tab.transform, TutorialAnchorKind.ButtonForgeCraft, ArrowDirection.ToUp);
                else
                    SelectMaterialSlot(tab);
            }
        }

        private void SelectMaterialSlot(Forge_CraftItemTab tab)
        {
            //по идее, в рецепте у Стоун Хаммер только один материал, но для универсализации - поставил цикл.
            for (var i = 0; i < _recipe.CroppedIngredientIds.Count; i++)
            {
                var ingrId = _recipe.CroppedIngredientIds[i];
                var selectedMaterials = Game.State.Inventory.GetMaterials().Where(item => item.CroppedId == ingrId);
                // Assumes the material slots are in the same order as the recipe ingredients and
                // that there are at least as many slots.
                var btn = tab.MaterialsSlots[i];
                // A new anchor is added on each call, so entering this tab again stacks anchors on
                // the same slot.
                var anc = btn.gameObject.AddComponent<TutorialAnchor>();
                //если материалов несколько - то подсвечиваем стрелку, как указатель на клик.
                if (selectedMaterials.Count() > 1)
                {
                    anc.anchorKind = TutorialAnchorKind.ButtonForgeMaterialSlot;
                    utils.SetArrowToTarget(btn.transform, null, false, ArrowDirection.ToUp);
                }
                else
                    anc.anchorKind = TutorialAnchorKind.none;
            }
        }

        private void ChooseMaterial(Forge_CraftItemTab tab)
        {
            _itemSelected = true;

            // Every rarity slot is marked, so pressing any of them moves to the select-rarity
            // step.
            foreach (var btn in _tabItem.MaterialsRaritySlots)
            {
                var anc = btn.gameObject.AddComponent<TutorialAnchor>();
                anc.anchorKind = TutorialAnchorKind.ButtonForgeRaritySlot;
            }
            // The arrow is hidden until a rarity slot is pressed, and the popup hints instead.
            arrow.Hide(false);
            popup.ShowSmallLocale("TutorialText_ForgeCraft5", PopupPosition.Bottom);
        }
        public override void Finish()
        {
            // Turns smooth scrolling back on if GetTargetItem turned it off.
            if (_infiniteScroll != null)
                _infiniteScroll.enabled = true;
            // Marked done on every finish, success or not, so the walkthrough runs at most once.
            Game.TutorialManager.SetMiniTutorialDone(MiniTutorialKind.ForgeCraft);
            arrow.Hide(false);
            popup.Hide();
            base.Finish();
        }
    }


    /// <summary>
    /// Обучение по изготовлению предмета в Кузнице. 
    /// </summary>
    public class MiniTutorialForgeCraft2 : TutorialStep
    {
        public MiniTutorialForgeCraft2(Lifetime lifetime)
            : base(lifetime)
        {
        }

        public override void Start()
        {
            Game.UI.Manager.SubscribeOnTutorialAction(Lifetime, OnTutorialAction);
            Game.UI.Manager.SubscribeOnUIAction(Lifetime, OnUIAction);
            // The hero button is searched with no root or container given.
            utils.TryFindButton(null, null, TutorialAnchorKind.ButtonHero, ArrowDirection.ToUp);
            popup.ShowSmallLocale("TutorialText_ForgeCraft3", PopupPosition.Bottom);
        }


        /// <summary>
        /// Обработка обучающих событий
        /// </summary>
        public override void OnTutorialAction(object obj)
        {
            //Нажали по кнопке героя - прячем стрелку
            if (utils.IsAnchor(obj, TutorialAnchorKind.ButtonHero))
                arrow.Hide();
            else if (utils.IsAnchor(obj, TutorialAnchorKind.ButtonWeaponSlot))
                return;
            else
                Finish();
        }

        /// <summary>
        /// Обработка событий кинутых UIManager
        /// </summary>
        public override void OnUIAction(UIActionKind kind, object obj)
        {
            //ждём откытия одного из табов.
            if (kind == UIActionKind.TabOpened)
            {
                //"Экипировка" (hero doll) (открылась вкладка героя)
                if (obj is Hero_DollTab)
                    ProcessHero_DollTab(obj as Hero_DollTab);
                //"экипировка" (открылась вкладка с предметом, который можно снять)
                else if (obj is Equipment_ItemsTab)
                    ProcessEquipment_ItemsTab(obj as Equipment_ItemsTab);
                //"Экипировка" (открылась вкладка информации о предмете)
                else if (obj is Equipment_ItemInfoTab)
                    ProcessEquipment_ItemInfoTab(obj as Equipment_ItemInfoTab);
                else
                    Finish();
            }
        }
        private void ProcessHero_DollTab(Hero_DollTab tab)
        {
            utils.TryFindButton(tab.transform, TutorialAnchorKind.ButtonWeaponSlot, ArrowDirection.ToUp);
        }

        private void ProcessEquipment_ItemsTab(Equipment_ItemsTab tab)
        {
            // Takes the first item widget only; a null result would throw inside the wait
            // condition.
            var item = tab.transform.GetComponentInChildren<Equipment_ItemWidget>();
            // The "Frame" child may not exist when the tab opens, so the arrow waits until it can
            // be found.
            WaitForTrueThenAction(() => item.transform.FindChild("Frame") != null, () =>
                {
                    var transform = item.transform.FindChild("Frame");
                    utils.SetArrowToTarget(transform.transform, null, false, ArrowDirection.ToUp);
                });        
        }
        private void ProcessEquipment_ItemInfoTab(Equipment_ItemInfoTab tab)
        {
            arrow.Hide();
            // The lock blocks other input until the player clicks it, which ends the walkthrough.
            lockImage.Lock();
            lockImage.OnClickLictener = (data) =>
            {
                lockImage.Hide();
                Finish();
            };
            popup.ShowSmallLocale("TutorialText_ForgeCraft4", PopupPosition.Bottom);
        }

        public override void Finish()
        {
            // Uses the ForgeCraft kind, the same as the first crafting step.
            Game.TutorialManager.SetMiniTutorialDone(MiniTutorialKind.ForgeCraft);
            arrow.Hide();
            popup.Hide();
            base.Finish();
        }
    }
}
