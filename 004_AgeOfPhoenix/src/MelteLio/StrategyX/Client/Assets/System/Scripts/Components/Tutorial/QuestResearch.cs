/*
 * Guides the player through the Academy to start one research. The constructor looks up the
 * research's visual group, which picks the category button to aim at. Start closes windows, passes
 * the Academy to ShowBuilding and subscribes both handlers for the step's lifetime. The expected
 * path runs from the Academy upgrade tab to the categories tab, the matching category, the
 * research tree item, and finally the research's own tab. Each opened tab moves the arrow one
 * stage forward, and any click or UI action off this path finishes the step.
 */
using DG.Tweening;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.Assets.System.Scripts.City;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;

namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Components.Tutorial
{
    public class QuestResearch: TutorialStep
    {
        private readonly ResearchWithLevel _research;
        /// <summary>
        /// Category of the research, fixed at construction; GetCategoryTarget maps it to an anchor
        /// kind.
        /// </summary>
        private readonly ResearchVisualGroup _visualGroup;
        private bool _tabsOpened;

        public QuestResearch(ResearchWithLevel research, Lifetime lifetime) : base(lifetime)
        {
            _research = research;
            _visualGroup = Data.GetDescriptorForResearch(_research.ResearchId).VisualGroup;
        }

        public override void Start()
        {
            UI.Manager.CloseAll();
            utils.ShowBuilding(BuildingType.Academy);
            UI.Manager.SubscribeOnTutorialAction(Lifetime, OnTutorialAction);
            UI.Manager.SubscribeOnUIAction(Lifetime, OnUIAction);
        }

        /// <summary>
        /// Only three clicks keep the step alive: the quest info start button, the Academy building
        /// and this research's category anchor. Anything else finishes the step.
        /// </summary>
        public override void OnTutorialAction(object obj)
        {
            if (utils.IsAnchor(obj, TutorialAnchorKind.ButtonStartQuestInfo))
            {
                return;
            }          

            if (obj is CityBuilding && ((CityBuilding)obj).BuildingType == BuildingType.Academy)
            {
                return;
            }

            if (utils.IsAnchor(obj, GetCategoryTarget()))
            {
                return;
            }
            Finish();
        }

        /// <summary>
        /// Closing a window ends the step only after some tab has opened. Any other action kind, or
        /// a TabOpened for a tab type not handled below, falls through to Finish.
        /// </summary>
        public override void OnUIAction(UIActionKind kind, object obj)
        {
            if (kind == UIActionKind.UIClosed)
            {
                if (_tabsOpened)
                {
                    Finish();
                }
                return;
            }

            if (kind == UIActionKind.TabOpened)
            {
                arrow.Hide();
                _tabsOpened = true;
                if (obj is GeneralInfoTab)
                {
                    ProcessGeneralInfoTab(obj as GeneralInfoTab);
                    return;
                }
                if (obj is ResearchCategoriesTab)
                {
                    ProcessResearchCategoriesTab(obj as ResearchCategoriesTab);
                    return;
                }

                if (obj is ResearchTreeTab)
                {
                    ProcessResearchTreeTab(obj as ResearchTreeTab);
                    return;
                }
            }           

            Finish();
        }

        private void ProcessGeneralInfoTab(GeneralInfoTab tab)
        {
            // In the Academy's upgrade tab, the arrow points at the categories tab header of the
            // enclosing GenericWindow.
            if (tab.ContentType == ContentType.Upgrade && tab.BuildingType == BuildingType.Academy)
            {
                GenericWindow window = tab.transform.parent.GetComponent<GenericWindow>();
                arrow.Show(window.GetTabTransform(typeof(ResearchCategoriesTab)), null, ArrowDirection.ToUp);
                return;
            }

            // On the research's own tab, an upgrading state shows the progress popup. Tabs for any
            // other research or building end the step.
            if (tab.ContentType == ContentType.Research && tab.ResearchId.Id == _research.ResearchId)
            {
                if (tab.WindowState == WindowState.Upgrading)
                {
                    ShowProgressPopup();
                    return;
                }
                else
                {
                    utils.TryFindButton(tab.transform, TutorialAnchorKind.ButtonBuild);
                }
                return;
            }               

            Finish();
        }

        private void ProcessResearchCategoriesTab(ResearchCategoriesTab tab)
        {
            utils.TryFindButton(tab.transform, null, GetCategoryTarget(), ArrowDirection.ToDown); 
        }

        /// <summary>
        /// Maps the visual group to its category anchor; a group not listed yields
        /// TutorialAnchorKind.none.
        /// </summary>
        private TutorialAnchorKind GetCategoryTarget()
        {
            switch (_visualGroup)
            {
                case ResearchVisualGroup.Economy:
                    return TutorialAnchorKind.AcademyEconomic;
                case ResearchVisualGroup.Diplomacy:
                    return TutorialAnchorKind.AcademyLearning;
                case ResearchVisualGroup.Espionage:
                    return TutorialAnchorKind.AcademySpy;
                case ResearchVisualGroup.Invaders:
                    return TutorialAnchorKind.AcademyInviders;
                case ResearchVisualGroup.Military:
                    return TutorialAnchorKind.AcademyMilitary;
            }
            return TutorialAnchorKind.none;
        }

        /// <summary>
        /// The lookup runs in a coroutine through WaitForTrue. The lambda returns false while no
        /// matching tree item is found, and true once the arrow has been shown.
        /// </summary>
        private void ProcessResearchTreeTab(ResearchTreeTab tab)
        {
            CoroutineProvider.StartCoroutine(utils.WaitForTrue(() => {
                var target = utils.FindTabItemTarget(tab, _research.ResearchId);
                if (target == null)
                {
                    return false;
                }
                // Autorotate lets the arrow flip between up and down by its vertical position. The
                // grandparent of ItemsContainer bounds its vertical range.
                arrow.Show(target, tab.ItemsContainer.parent.parent, ArrowDirection.ToUp, true);
                return true;
            }));                      
        }

        public override void Finish()
        {
            arrow.Hide();
            popup.Hide(null);
            base.Finish();
        }
    }
}
