/*
 * Walks the player through fusing forge materials. Start only subscribes, and every later step is
 * driven by UI events. Opening the forge's general tab points an arrow at the materials tab.
 * Opening the materials tab searches the listed widgets for a stack of at least four, points at
 * its rarity and wires click handlers: clicking that widget moves the arrow to the fuse button,
 * and clicking any other widget ends the walkthrough. Pressing the fuse button is the only path
 * that sets SuccessFinished.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;


namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Components.Tutorial
{
    /// <summary>
    /// Обучение улучшению предмета из меньших материалов. 
    /// </summary>
    public class MiniTutorialForgeFuse : TutorialStep
    {
        public static bool CanStart()
        {
            // Uses the same threshold of four as FindItemForFuse; when no material reaches it, the
            // walkthrough is marked done instead of started.
            var able = Game.State.Inventory.GetMaterials().Any(item => item.Count >= 4u);
            if (!able)
                Game.TutorialManager.SetMiniTutorialDone(MiniTutorialKind.ForgeFuse);
            return able;
        }

        GenericItemListWidget targetItem;
        Forge_MaterialsTab targetTab;
        /// <summary>
        /// Widgets whose Click got one of this class's handlers: the target gets OnTargetItemClick
        /// and every other widget gets Finish.
        /// </summary>
        readonly List<GenericItemListWidget> clickedItems = new List<GenericItemListWidget>();
        public bool SuccessFinished;

        private void OnTargetItemClick()
        {
            // Finish nulls targetItem, so a target click arriving after the walkthrough ended does
            // nothing.
            if (targetItem == null) return;
            utils.TryFindButton(targetTab.transform, TutorialAnchorKind.ButtonForgeFuse, ArrowDirection.ToUp);
        }

        private void RemoveClickHandlers()
        {
            // Both handlers are removed from every recorded widget because the list mixes the
            // target with the others.
            foreach (var i in clickedItems)
            {
                i.Click -= OnTargetItemClick;
                i.Click -= Finish;
            }
            clickedItems.Clear();
        }

        public MiniTutorialForgeFuse(Lifetime lifetime)
            : base(lifetime)
        {
        }

        /// <summary>
        /// Начать обучение 
        /// </summary>
        public override void Start()
        {
            Game.UI.Manager.SubscribeOnTutorialAction(Lifetime, OnTutorialAction);
            Game.UI.Manager.SubscribeOnUIAction(Lifetime, OnUIAction);
        }

        /// <summary>
        /// Обработка обучающих событий
        /// </summary>
        public override void OnTutorialAction(object obj)
        {
            if (utils.IsAnchor(obj, TutorialAnchorKind.ButtonForgeFuse))
            {
                // Only this anchor counts as success, and the manager reads the flag to start the
                // crafting walkthrough next; other anchors are ignored here.
                SuccessFinished = true;
                arrow.Hide();
                popup.Hide();
                Finish();
            }
        }

        /// <summary>
        /// Обработка событий кинутых UIManager
        /// </summary>
        public override void OnUIAction(UIActionKind kind, object obj)
        {
            //ждём закрытия окна.
            if (kind == UIActionKind.UIClosed)
            {
                // Closing the window ends the walkthrough without success, even after the target
                // was highlighted.
                Finish();
            }
            //ждём кидка события о смене вкладки.
            if (kind == UIActionKind.TabOpened)
            {
                //"Кузница" (открылась вкладка выбора искуственного предмета)
                if (obj is GeneralInfoTab)
                    ProcessGeneralInfoTab(obj as GeneralInfoTab);
                //"Кузница. Материалы."
                else if (obj is Forge_MaterialsTab)
                    ProcessMaterialsTab(obj as Forge_MaterialsTab);
                else
                    Finish();
            }
        }

        private void ProcessGeneralInfoTab(GeneralInfoTab tab)
        {
            if (tab.BuildingType == BuildingType.Forge)
            {
                var goWnd = tab.ParentWindow;
                // The PC build lists materials in a separate standalone tab, so the arrow targets
                // that tab's transform instead.
                if (Game.IsPCVersion)
                    utils.SetArrowToTarget(goWnd.GetTabTransform(typeof(Forge_MaterialsStandaloneTab)), null, false, ArrowDirection.ToUp);
                else
                    utils.SetArrowToTarget(goWnd.GetTabTransform(typeof(Forge_MaterialsTab)), null, false, ArrowDirection.ToUp);

                popup.ShowSmallLocale("TutorialText_FuseItems1", PopupPosition.Bottom);
            }
            else
                Finish();
        }


        private void ProcessMaterialsTab(Forge_MaterialsTab tab)
        {
            // Drops handlers from an earlier visit first, so reopening the tab does not stack
            // duplicate subscriptions.
            RemoveClickHandlers();
            // The widgets may not be listed yet when the tab opens, so the search is handed to
            // WaitForTrueThenAction as its condition.
            WaitForTrueThenAction(() => FindItemForFuse(tab) != null);
            popup.ShowSmallLocale("TutorialText_FuseItems2", PopupPosition.Upper);
        }

        /// <summary>
        /// Поиск материала для обучения улучшению.
        /// </summary>
        /// <param name="materialsTab"></param>
        /// <returns></returns>
        private GenericItemListWidget FindItemForFuse(Forge_MaterialsTab materialsTab)
        {
            var itemsList = new List<GenericItemListWidget>();
            materialsTab.GetComponentsInChildren(itemsList);
            foreach (var item in itemsList)
            {
                // Matched by item id only; a widget with no inventory entry gives null and is
                // skipped.
                var materials = Game.State.Inventory.GetMaterials().Find(i => i.Itemid == item.GetTutorialValue().ToString());
                if (materials == null || materials.Count < 4u)
                    continue;

                // Rarity becomes a zero-based slot index: a stack whose Rarity value is 2 points
                // at index 1.
                var trans = item.GetRarityTransformByIndex((int)materials.Rarity - 1);
                utils.SetArrowToTarget(trans, null, false, ArrowDirection.ToUp);
                // Handlers are recorded so they can be removed when the tab reopens or the
                // walkthrough finishes.
                targetTab = materialsTab;
                item.Click += OnTargetItemClick;
                clickedItems.Add(item);
                targetItem = item;
                break;
            }
            if (targetItem != null)
                itemsList.ForEach(i => { if (i != targetItem) { i.Click += Finish; clickedItems.Add(i); } });
            return targetItem;
        }

        /// <summary>
        /// Завершить обучение.
        /// </summary>
        public override void Finish()
        {
            // Runs on every exit, successful or not.
            Game.TutorialManager.SetMiniTutorialDone(MiniTutorialKind.ForgeFuse);
            targetItem = null;
            RemoveClickHandlers();
            arrow.Hide();
            popup.Hide();
            base.Finish();
        }
    }
}
