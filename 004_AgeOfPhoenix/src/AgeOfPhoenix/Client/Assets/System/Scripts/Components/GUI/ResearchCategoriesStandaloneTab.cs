/*
 * Standalone research categories tab that keeps its own embedded research tree tab. Activation
 * attaches the tree to the same parent window and shows the selected visual group. OpenResearch
 * switches the group by integer id and rebinds the category buttons.
 */
using Binding;
using UnityEngine;
using MelteLio.StrategyX.Common.Api;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
    public class ResearchCategoriesStandaloneTab : ResearchCategoriesTab
    {
        [SerializeField]
        private ResearchTreeTab _researchTreeTab;

        private ResearchVisualGroup _researchKind;

        [Bindable]
        public bool ActiveResearch(int index)
        {
            // A button is active when its index equals the group's integer value; until
            // OpenResearch runs, that value is the enum default of 0.
            return (int)_researchKind == index;
        }

        protected override void ActivateCore(object data)
        {
            _researchTreeTab.Activate(ParentWindow, _researchTreeTab.transform);
            _researchTreeTab.Show(_researchKind);

            base.ActivateCore(data);
        }

        public void OpenResearch(int id)
        {
            _researchKind = (ResearchVisualGroup)id;
            _researchTreeTab.Show(_researchKind);

            RaisePropertyChanged("ActiveResearch");
        }
    }
}
