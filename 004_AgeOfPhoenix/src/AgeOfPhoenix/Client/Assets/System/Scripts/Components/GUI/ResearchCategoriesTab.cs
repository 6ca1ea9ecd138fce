/*
 * Shows the research category buttons and marks the category whose research is currently
 * upgrading. On activation it subscribes to research-lab changes for the tab's Lifetime and
 * creates the highlight effect once. It then runs the change handler at once so the current state
 * shows without waiting for an event. The handler places the effect under the target object for
 * the active research's visual group. The Open methods send the shared research tree tab to a
 * fixed group, while the tutorial helper limits which button is clickable and deactivation makes
 * all of them clickable again.
 */
using Binding;
using System;
using System.Collections.Generic;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.UI;
using Utils;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
	public class ResearchCategoriesTab : ATab
	{
		/// <summary>
		/// Inspector-set mapping from a visual group to the object the effect is attached under;
		/// that object's parent transform must carry the category Button.
		/// </summary>
		[Serializable]
		private class EnumPair
		{
			public ResearchVisualGroup EnumVal;
			public GameObject TargetObject;
		}

		[SerializeField]
		private GameObject _effectPrefab;

		[SerializeField]
		private List<EnumPair> _researchVisualGroup;

		/// <summary>
		/// Created on the first activation and reused by later ones.
		/// </summary>
		private GameObject _effectObject;

        private bool IsReserchUpgrading { get { return Game.State.ResearchLab.ActiveResearch != null && Game.State.ResearchLab.ActiveResearch.State == ResearchState.ResearchUpgrading; } }

		protected override void ActivateCore(object data)
		{
			Game.State.ResearchLab.ListenResearchesChange(Lifetime, OnResearchChange);

			if (_effectObject == null)
				_effectObject = Instantiate(_effectPrefab);

			OnResearchChange(Game.State.ResearchLab.ActiveResearch);
		}

        private void OnResearchChange(ResearchInfo obj)
        {
	        // The effect is shown only while a research is upgrading, and it is hidden before the
	        // early return so that a finished research clears it.
	        _effectObject.SetActive(IsReserchUpgrading);

			if (!IsReserchUpgrading || obj == null)
				return;

	        var researchVisualGroup = Game.Data.GetDescriptorForResearch(obj.Research.ResearchId).VisualGroup;

	        // Every matching pair calls AddChild with the same single effect instance, so
	        // duplicate entries for one group all target that one object.
	        foreach (var pair in _researchVisualGroup)
	        {
		        if (pair.EnumVal != researchVisualGroup)
			        continue;

		        pair.TargetObject.AddChild(_effectObject);
	        }
		}

		public override void Open()
		{
            // Nothing opens when the city has no Academy cell.
            var cell = Game.State.City.GetCellId(BuildingType.Academy);
            if (cell != null)
                OpenWindow(cell);
        }

		public void OpenEconomic()
		{
			Game.UI.GetTab<ResearchTreeTab>(WindowId.ResearchCards).Open(ResearchVisualGroup.Economy);
		}

		public void OpenEspionage()
		{
			Game.UI.GetTab<ResearchTreeTab>(WindowId.ResearchCards).Open(ResearchVisualGroup.Espionage);
		}

		public void OpenInvaders()
		{
			Game.UI.GetTab<ResearchTreeTab>(WindowId.ResearchCards).Open(ResearchVisualGroup.Invaders);
		}

		public void OpenMilitary()
		{
			Game.UI.GetTab<ResearchTreeTab>(WindowId.ResearchCards).Open(ResearchVisualGroup.Military);
		}

		public void OpenResearch()
		{
			Game.UI.GetTab<ResearchTreeTab>(WindowId.ResearchCards).Open(ResearchVisualGroup.Research);
		}

		public void OpenBeasts()
		{
			Game.UI.GetTab<ResearchTreeTab>(WindowId.ResearchCards).Open(ResearchVisualGroup.Beast);
		}

        protected override void DeactivateCore()
        {
            base.DeactivateCore();

            // Clears any tutorial restriction so every category button is interactable on the next
            // activation.
            EnableAllResearchVisualGroup();
        }

        private void EnableAllResearchVisualGroup()
        {
            foreach (var researchVisualGroup in _researchVisualGroup)
            {
                var button = researchVisualGroup.TargetObject.transform.parent;
                button.GetComponent<Button>().interactable = true;
            }
        }

        /// <summary>
        /// Only the button of the given group stays interactable; for example, passing Military
        /// disables every pair whose EnumVal is not Military.
        /// </summary>
        public void InitResearchVisualGroupForTutorial(ResearchVisualGroup enabledValue)
        {
            foreach (var researchVisualGroup in _researchVisualGroup)
            {
                var button = researchVisualGroup.TargetObject.transform.parent;
                button.GetComponent<Button>().interactable = researchVisualGroup.EnumVal == enabledValue;
            }
        }
	}
}
