/*
 * Guides the player to inlay a first gem. The static CanStart allows the step only when the player
 * owns equipment and no gem slot on any item holds a gem. Start only subscribes; each opened tab
 * then moves the guidance. The general info tab points at the inlay tab. The inlay tab tags and
 * points at the category button for the first owned item's slot kind. The items tab points at the
 * first item's icon. The item info tab shows a popup and locks the screen until one click. A
 * second general info visit, closing the UI, an unhandled tab, or a tutorial action on another
 * anchor finishes the step and marks WorkshopInsertGem done.
 */
using System.Linq;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Core.Extensions;
using UnityEngine;

namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Components.Tutorial {
    class MiniTutorialWorkshop : TutorialStep {
        /// <summary>
        /// Set on the first general info visit and never cleared, so a non-null value means the
        /// player came back to that tab.
        /// </summary>
        private GeneralInfoTab _generalInfoTab;

        public MiniTutorialWorkshop(Lifetime lifetime) : base(lifetime) {
        }

        /// <summary>
        /// An empty equipment list returns false. Items whose InsertedGems is null are skipped. The
        /// first slot with a non-null GemId returns false. So two items whose slots are all empty
        /// give true.
        /// </summary>
        public static bool CanStart() {
            var allItems = State.Equipment.GetAllItems();
            if (allItems.Count == 0) {
                return false;
            }
            foreach (var equipmentItem in allItems) {
                if (equipmentItem.InsertedGems == null) {
                    continue;
                }
                foreach (var gemSlot in equipmentItem.InsertedGems) {
                    if (gemSlot.GemId != null) {
                        return false;
                    }
                }
            }
            return true;
        }

        public override void Start() {
            UI.Manager.SubscribeOnTutorialAction(Lifetime, OnTutorialAction);
            UI.Manager.SubscribeOnUIAction(Lifetime, OnUIAction);
        }

        public override void OnTutorialAction(object obj) {
            if (utils.IsAnchor(obj, TutorialAnchorKind.ButtonEquipmentCategory)) {                
                return;
            }
            Finish();
        }

        public override void OnUIAction(UIActionKind kind, object obj) {
            // решительно выходим при отказе от Бижутерной
            if (kind == UIActionKind.UIClosed) {
                Finish();
            }

            // обработка
            if (kind == UIActionKind.TabOpened) {                              
                if (obj is GeneralInfoTab) {
                    ProcessGeneralInfoTab(obj as GeneralInfoTab);
                    return;
                }
                if (obj is Workshop_InlayTab) {
                    // The popup shown by the general info step is hidden once the player reaches
                    // the inlay tab.
                    popup.Hide();
                    ProcessWorkshop_InlayTab(obj as Workshop_InlayTab);
                    return;
                }
                if (obj is Equipment_ItemsTab) {
                    ProcessEquipment_ItemsTab(obj as Equipment_ItemsTab);                                            
                    return;
                }
                if (obj is Equipment_ItemInfoTab) {
                    ProcessEquipment_ItemInfoTab(obj as Equipment_ItemInfoTab);
                    return;
                }
                Finish();
            }
        }

        private void ProcessGeneralInfoTab(GeneralInfoTab tab) {
            // Второй click по категории - закрываем туториал
            if (_generalInfoTab != null) {
                // Finish does not return, so the method returns right after it on this second
                // visit.
                Finish();
                return;
            }
            _generalInfoTab = tab;            

            var window = tab.ParentWindow;
            utils.SetArrowToTarget(window.GetTabTransform(typeof(Workshop_InlayTab)), null, false, ArrowDirection.ToUp);
            popup.ShowSmallLocale("TutorialText_WorkshopCraft1", PopupPosition.Bottom);
        }

        private void ProcessWorkshop_InlayTab(Workshop_InlayTab tab) {
            // Uses the first entry of the same equipment list that CanStart checks, so the
            // category shown matches an item the player owns.
            var firstItem = State.Equipment.GetAllItems().First();
            // The descriptor is looked up by the cropped id built from the item's level-cropped
            // descriptor id. Its slot is then mapped to an equipment kind to pick the category
            // button.
            var equipmentDesc = Data.GetEquipmentItemDescriptor(new ItemId(firstItem.EquipmentDescriptorWithLevelCroppedId).CroppedId);
            var kind = equipmentDesc.EquipmentSlot.ToEquipmentKind();
            
            var buttonTransform = tab.GetCategoryButton(kind);
            // Tagging the button as ButtonEquipmentCategory lets OnTutorialAction ignore the tap
            // on it instead of finishing the step.
            var ta = buttonTransform.gameObject.AddComponent<TutorialAnchor>();
            ta.anchorKind = TutorialAnchorKind.ButtonEquipmentCategory;
            // Устанавливаем стрелку на нужную категорию
            utils.SetArrowToTarget(buttonTransform, null, false, ArrowDirection.ToUp);
        }

        private void ProcessEquipment_ItemsTab(Equipment_ItemsTab tab) {            
            // Takes the first item widget found under the container, searching depth-first. If
            // there is none, the arrow stays where it was.
            var item = tab.ItemsContainer.GetComponentInChildren<Equipment_ItemWidget>();
            if (item != null) {
                var icon = item.GetComponentInChildren<AsyncImage>();

                utils.SetArrowToTarget(icon.transform, null, false, ArrowDirection.ToUp);
            }
        }

        private void ProcessEquipment_ItemInfoTab(Equipment_ItemInfoTab tab) {
            arrow.Hide();
            popup.ShowSmallLocale("TutorialText_ForgeCraft4", PopupPosition.Bottom);
            
            // Lock turns the full-screen lock image into a raycast target, so the next click
            // anywhere reaches the listener below instead of the UI beneath.
            lockImage.Lock();

            // block click, but only first one
            lockImage.OnClickLictener = (pointer) => {
                lockImage.Hide();
                Finish();               
            };
        }

        public override void Finish() {
            // Marks the step done and clears the arrow and popup before the base class finishes
            // the step.
            TutorialManager.SetMiniTutorialDone(MiniTutorialKind.WorkshopInsertGem);
            arrow.Hide();
            popup.Hide();
            base.Finish();
        }
    }
}
