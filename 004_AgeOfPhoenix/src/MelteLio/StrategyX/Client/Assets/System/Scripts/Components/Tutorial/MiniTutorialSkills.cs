/*
 * Guides the player through a first hero skill upgrade. It starts only when no hero talent has a
 * level above zero and both hero skill point pools are non-empty; otherwise it finishes at once.
 * Each handled tab opening moves the step on: the hero doll tab gets the skills button anchor and
 * a popup, the skills tree tab gets an arrow, and the upgrade tab is checked against the talent
 * chosen on the tree tab. One counter, shared by those tabs, ends the step when the player opens
 * them too often. Closing the UI, an unhandled tab, or a tutorial action on another anchor also
 * calls Finish, which marks the mini tutorial done.
 */
using System.Linq;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;

namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Components.Tutorial {
    public class MiniTutorialSkills : TutorialStep {
		private HeroSkillsTreeCard _currentCard;
        private string _talentId;
        /// <summary>
        /// Raised on every opening of the three handled tabs and compared with limits 1, 3 and 4.
        /// Trace: doll tab (1), tree tab (2), tree tab again after a category switch (3), upgrade
        /// tab (4); a fifth opening of any of them gives 5, which is above every limit and
        /// finishes.
        /// </summary>
        private int clickCounter;

        public MiniTutorialSkills(Lifetime lifetime) : base(lifetime) {
        }

        private bool CanStart() {
            // If any talent already has a level above zero, the mini tutorial is marked done
            // straight away and Start finishes instead of subscribing.
            if (AgeOfPhoenix.Client.Assets.System.Core.Game.State.HeroSkills.GetAllHeroTalents().Any(level => level.Level > 0)) {
                TutorialManager.SetMiniTutorialDone(MiniTutorialKind.UpgradeHeroSkills);
                return false;
            }
            // Both point pools must hold something; an empty pool in either one stops the step.
            return State.Inventory.HeroSkillPoints.Count > 0 && State.Inventory.HeroSkillPointsInvaders.Count > 0;
        }

        public override void Start() {
            if (!CanStart()) {
                Finish();
                return;
            }

            // The subscriptions are bound to Lifetime, so they live only as long as this step
            // does.
            UI.Manager.SubscribeOnTutorialAction(Lifetime, OnTutorialAction);
            UI.Manager.SubscribeOnUIAction(Lifetime, OnUIAction);
        }

        public override void OnTutorialAction(object obj) {
            if (utils.IsAnchor(obj, TutorialAnchorKind.ButtonHeroSkills)) {
                return;
            }
            Finish();
        }

        public override void OnUIAction(UIActionKind kind, object obj) {
            // решительно выходим при отказе от интерфейса
            if (kind == UIActionKind.UIClosed) {
                Finish();
            }

            // обработка
            if (kind == UIActionKind.TabOpened) {
                // дожидаемся окна героев
                if (obj is Hero_DollTab) {
                    // Only the first doll tab opening is handled. Any later one, even after other
                    // tabs, pushes the counter above 1 and finishes.
                    if (++clickCounter > 1) {
                        Finish();
                    }
                    else {
                        ProcessHeroDollTab(obj as Hero_DollTab);
                    }
                    return;
                }
                if (obj is HeroSkillsTreeTab) {
                    if (++clickCounter > 3) {
                        Finish();
                    }
                    else {
                        ProcessHeroSkillsTreeTab(obj as HeroSkillsTreeTab);
                    }
                    return;
                }
                if (obj is Hero_SkillUpgradeTab) {
                    if (++clickCounter > 4) {
                        Finish();
                    }
                    else {
                        ProcessHero_SkillUpgradeTab(obj as Hero_SkillUpgradeTab);
                    }
                    return;
                }
                // Any other tab means the player left the guided path.
                Finish();
            }
        }

        private void ProcessHeroDollTab(Hero_DollTab tab) {
            utils.TryFindButton(tab.transform, TutorialAnchorKind.ButtonHeroSkills);
            popup.ShowSmallLocale("TutorialText_HeroSkills1", PopupPosition.Upper);
        }

        private void ProcessHeroSkillsTreeTab(HeroSkillsTreeTab tab) {
            // Убираем поп-ап
            popup.Hide();

            var parent_window = tab.transform.parent.GetComponent<GenericWindow>();
            // On the AgainstInvaders tab the arrow points at tab index 1 so the player switches category;
            // on other tabs it points at the first card.
            if (tab.TalentsCategory == HeroTalentVisualGroup.AgainstInvaders) {
                utils.SetArrowToTarget(parent_window.GetTabTransform(1), null, false, ArrowDirection.ToUp);
            }
            else {
                // If no card is found, _talentId keeps its earlier value, which is null on a first
                // pass, and the upgrade tab check compares against that.
                _currentCard = GetFirstItem(tab);
                if (_currentCard != null) {
                    // The id is kept so the upgrade tab can confirm the player opened the card
                    // that the arrow pointed at.
                    _talentId = _currentCard.TalentDescriptor.TalentId;
                    utils.SetArrowToTarget(_currentCard.transform, null, false, ArrowDirection.ToUp);
                }
            }
        }

        private void ProcessHero_SkillUpgradeTab(Hero_SkillUpgradeTab tab) {
            // An upgrade tab for a different talent ends the tutorial instead of pointing at its
            // button.
            if (tab.SkillDescriptor.TalentId != _talentId) {
                Finish();
                return;
            }
            utils.TryFindButton(tab.transform, TutorialAnchorKind.ButtonUpgradeHeroSkills, ArrowDirection.ToUp);
        }

        private HeroSkillsTreeCard GetFirstItem(HeroSkillsTreeTab treeTab) {
            // Walks only the direct children of the container, in order, and returns the first one
            // that has a card component. An empty container gives null.
            foreach (UnityEngine.Transform card in treeTab.ItemsContainer) {
                var cardComp = card.GetComponent<HeroSkillsTreeCard>();
                if (cardComp != null) {
                    return cardComp;
                }
            }
            return null;
        }

        public override void Finish() {
            // Marks the step done and clears the arrow and popup before the base class finishes
            // the step.
            TutorialManager.SetMiniTutorialDone(MiniTutorialKind.UpgradeHeroSkills);
            arrow.Hide();
            popup.Hide();
            base.Finish();
        }
    }
}
