/*
 * Guides the player to start one research in the Academy and carry it through. The path runs from
 * the city view to the Academy, then its general-info tab, where an arrow points to the research
 * categories tab. The Economy group opens next, then the tree tab, where the arrow finds the
 * target item, and finally the research's own info tab with its build or free-boost button. The
 * constructor reads the target research, subscribes to research changes for its Lifetime and calls
 * CheckProgress. UI closes route through ProcessCity, which chooses between highlighting the
 * Academy and calling FindFreeButton depending on the research queue.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;

using DG.Tweening.Core;

using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;

using Object = UnityEngine.Object;
using Transform = UnityEngine.Transform;

namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Components.Tutorial
{
    public class CampaignTutorialAct_04 : CampaignTutorialStep
	{
        private ResearchWithLevel _research;
        private ResearchVisualGroup _visualGroup;

        /// <summary>
        /// A non-null value marks the research as running; InProgress and the Academy highlight
        /// condition both read it.
        /// </summary>
        private TimerInfo _researchTimer;

        public CampaignTutorialAct_04(CampaignActState act, Lifetime lifetime) : base(lifetime)
        {
            _act = act;
            _research = _act.Descriptor.Research;
            // Looks up the research's descriptor through Game.Data to take its VisualGroup.
            _visualGroup = Game.Data.GetDescriptorForResearch(act.Descriptor.Research.ResearchId).VisualGroup;
            
            Game.State.ResearchLab.ListenResearchesChange(Lifetime, OnResearchChanged);
            
            CheckProgress();
        }

        public override bool InProgress => _researchTimer != null && !IsComplete;

        private PopupPosition mainPopupPosition => Game.IsPCVersion ? PopupPosition.Middle : PopupPosition.Bottom;

        private void OnResearchChanged(ResearchInfo info)
        {
			// A change to the target research closes every window and stops there.
			if (info.Research.Equals(_research))
			{
				Game.UI.Manager.CloseAll();
				return;
			}

			// A change to any other research, while a general-info tab is open, waits for the free
			// boost button.
			if (Game.UI.Manager.GetCurrentTab() is GeneralInfoTab)
				FindButtonInCoroutine(Game.UI.Manager.GetCurrentTab().transform, null, TutorialAnchorKind.ButtonBoostFree);
        }
        
        public override void OnTutorialAction(object obj)
        {
			// The level-up claim button keeps the arrow shown.
			if (utils.IsAnchor(obj, TutorialAnchorKind.ButtonClaimLevelUp)) return;
			
			arrow.Hide();
        }

        public override void OnUIAction(UIActionKind kind, object obj)
        {
	        // Closing a top window is ignored completely, so current hints stay.
	        if (kind == UIActionKind.TopWindowClosed) return;
	        
	        arrow.Hide();
	        popup.Hide();

	        if (kind == UIActionKind.UIClosed)
	        {
		        _currentTab = null;
		        ProcessCity();
		        return;
	        }
			
	        if (kind == UIActionKind.PopupOpened)
		        _currentTab = null;
	        
	        if (IsComplete) return;
	        
	        if (kind == UIActionKind.TopWindowOpened)
	        {
		        _currentTab = obj as Transform;
		        
		        if (obj is GeneralInfoTab)
			        ProcessGeneralInfoTab(obj as GeneralInfoTab);

				if (obj is ResearchCategoriesTab)
				{
					// Category and tree tabs hide the arrow and return after their own handling,
					// so nothing else runs for them.
					arrow.Hide(true);
					
					ProcessResearchCategoriesTab(obj as ResearchCategoriesTab);
					return;
				}

				if (obj is ResearchTreeTab)
				{
					arrow.Hide(true);
					
					ProcessResearchTreeTab(obj as ResearchTreeTab);
					return;
				}
	        }
		}

		void ProcessCity()
		{
			if (IsComplete)
			{
				return;
			}
			
			// An empty research queue sends the player to the Academy; a running research gets
			// FindFreeButton.
			if (Game.State.ResearchLab.CheckQueueIsEmpty())
				ProcessHighLightBuildings();
			else
				FindFreeButton();
		}

		void ProcessHighLightBuildings()
		{
			if (InProgress || IsComplete) return;
		
			popup.ShowSmallLocale("CampaignTut7_Text", mainPopupPosition);
			
			// The condition lets ShowBuilding go ahead only while no research timer exists.
			ShowBuilding(BuildingType.Academy, () => _researchTimer == null);
		}

		private void ProcessGeneralInfoTab(GeneralInfoTab tab)
		{
			_currentTab = tab.transform;

			// A BuildingType value marks a building window, where only the Academy gets an arrow
			// to its categories tab; a string value is a research id and is handled below.
			if (tab.GetTutorialValue() is BuildingType)
			{
				if ((BuildingType) tab.GetTutorialValue() != BuildingType.Academy || IsComplete) return;
				
				var window = tab.transform.parent.GetComponent<GenericWindow>();
				arrow.Show(window.GetTabTransform(typeof(ResearchCategoriesTab)));
			}

			if (tab.GetTutorialValue() is string && !IsComplete)
			{
				// go tutorial action
				if ((string)tab.GetTutorialValue() != _research.ResearchId) return;
				
				// Ждем окончания исследования
				if (tab.WindowState == WindowState.Upgrading)
					FindButtonInCoroutine(tab.transform, null, TutorialAnchorKind.ButtonBoostFree);
				else
					// start research 
					utils.TryFindButton(tab.transform, null, TutorialAnchorKind.ButtonBuild);
			}
		}

		private void ProcessResearchCategoriesTab(ResearchCategoriesTab tab)
		{
			_currentTab = tab.transform;

			if (IsComplete) return;
			
			// показываем первую категорию
			tab.InitResearchVisualGroupForTutorial(ResearchVisualGroup.Economy);
			
			// The arrow points down at the economy category button that was just shown.
			utils.TryFindButton(tab.transform, null, TutorialAnchorKind.AcademyEconomic, ArrowDirection.ToDown);
		}

		private void ProcessResearchTreeTab(ResearchTreeTab tab)
		{
			_currentTab = tab.transform;

			if (IsComplete) return;
			
			// ждем конкретную ветку
			Game.CoroutineProvider.StartCoroutine(utils.WaitForTrue(() =>
			{
				// The predicate returns false until the item is found, so WaitForTrue keeps
				// checking; once the arrow is placed it returns true.
				var target = utils.FindTabItemTarget(tab, _research.ResearchId);
				
				if (target == null) return false;
				
				arrow.Show(target, tab.ItemsContainer.parent.parent, ArrowDirection.ToUp, true);
				
				return true;
			}));
		}

		public override void Start()
        {
	        // Adds nothing to the base start; research changes are already subscribed in the
	        // constructor.
	        base.Start();
        }

		public override void Finish() {
	        // Analytics are sent before the base step finishes.
	        Game.TutorialManager.SendAnalitics(TutorialPoint.Research);
	        
	        base.Finish();
		}
	}
}
