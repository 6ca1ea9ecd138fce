/*
 * Explains why the hero cannot attack the monster at a location. UpdateOnDataChanged runs the
 * monster-attack prerequisite validator on the cell data, hero, boosts and march count, and caches
 * the result. From that result the bindable properties give three modes: no restrictions, a single
 * failure with a caption and description built from localization keys, or several failures with a
 * generic caption and a list filled by the base class from GetRestrictions. Init subscribes under
 * the given lifetime, so march count changes, research upgrades and hero changes re-run the
 * validation.
 */
using System.Collections.Generic;
using System.Linq;
using I2.Loc;
using Map.Utils;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Kingdom;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.RequirementsSystem.MarchRequirements;
using AgeOfPhoenix.Client.System.Core.Extensions;
using MelteLio.StrategyX.Client.Assets.System.Scripts.Components.GUI.PopupComponents.Kingdom;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.PopupComponents.Kingdom
{
    public class MonsterRestrictionsInfo : RestrictionsInfo, IMapObjectContent
    {
        /// <summary>
        /// Research that unlocks the monster's level; it is set only when MonsterLevelTooHigh is
        /// the sole failure, and UpgradeKnowledge opens it.
        /// </summary>
        private ResearchDescriptor _failedPrerequestResearch;
        private KingdomLocation _location;
        /// <summary>
        /// Null before the first validation, which makes HaveRestrictions false.
        /// </summary>
        private MarchPrerequisitesSatisfied _marchPrerequisites;
        /// <summary>
        /// Last seen march count; OnMarchChanged re-validates only when the count differs.
        /// </summary>
        private int _selfMarches;

        public MonsterRestrictionsInfo()
        {
        }

        [Binding.Bindable]
        public bool HaveKnowledge
        {
            get
            {
                // True only when exactly one failure exists and it is MonsterLevelTooHigh.
                return HaveRestrictions && _marchPrerequisites.FailedPrerequisitesID.Count == 1 && _marchPrerequisites.FailedPrerequisitesID.Contains(FailedMarchPrerequisitesId.MonsterLevelTooHigh);
            }
        }

        [Binding.Bindable]
        public bool ShowAllRestrictions
        {
            get
            {
                return HaveRestrictions && _marchPrerequisites.FailedPrerequisitesID.Count > 1;
            }
        }

        [Binding.Bindable]
        public bool HaveRestrictions
        {
            get
            {
                return _marchPrerequisites != null && !_marchPrerequisites.Result;
            }
        }

        [Binding.Bindable]
        public string RestrictionCaption
        {
            get
            {
                // A single failure uses the key "<failure id>_caption".
                return !HaveRestrictions ? string.Empty : ShowAllRestrictions ? ScriptLocalization.monster_attack_restrictions : ScriptLocalization.Get(_marchPrerequisites.FailedPrerequisitesID.First() + "_caption");
            }
        }

        [Binding.Bindable]
        public string RestrictionDescription
        {
            get
            {
                var cell = Game.State.MapManager.Context.CurrentKingdom.Grid.Get(_location);
                // Empty when the cell is missing, there are no restrictions, or several failures
                // are listed. In knowledge mode the research's localized name fills the
                // description template.
                return cell == null || !HaveRestrictions || ShowAllRestrictions ? string.Empty : !HaveKnowledge ? ScriptLocalization.Get(_marchPrerequisites.FailedPrerequisitesID.First() + "_description") : string.Format(ScriptLocalization.Get(_marchPrerequisites.FailedPrerequisitesID.First() + "_description"), _failedPrerequestResearch.GetLocalizedName());
            }
        }

        public void Init(KingdomLocation location, Lifetime lifetime)
        {
            gameObject.SetActive(true);
            _location = location;
            Subscribe(lifetime);
            UpdateOnDataChanged();
            _selfMarches = Game.State.MapManager.Context.UserMarches.Count;
            MakeBindReadyAndRebindAll();
        }

        protected override void Subscribe(Lifetime lifetime)
        {
            Game.State.MapManager.Context.UserMarches.SubscribeOnChanged(lifetime, OnMarchChanged);
            Game.State.ResearchLab.ListenResearchesChange(lifetime, OnResearchChanged);
            Game.State.Hero.ListenHeroChange(lifetime, OnHeroChanged);
        }

        private void OnMarchChanged(MarchInfo marchInfo)
        {
            // Updates to existing marches that leave the count unchanged are ignored.
            if (_selfMarches != Game.State.MapManager.Context.UserMarches.Count)
            {
                _selfMarches = Game.State.MapManager.Context.UserMarches.Count;
                UpdateOnDataChanged();
            }
        }

        private void OnResearchChanged(ResearchInfo research)
        {
            // Only research that has reached the ResearchUpgrading state triggers a re-check.
            if (research.State == ResearchState.ResearchUpgrading)
            {
                UpdateOnDataChanged();
            }
        }

        private void OnHeroChanged(HeroInfo hero)
        {
            UpdateOnDataChanged();
        }

        private void UpdateOnDataChanged()
        {
            _marchPrerequisites = MarchPrerequisitesValidator.ValidateHeroOnMonsterAttackPrerequisites(Game.State.MapManager.Context.CurrentKingdom.Grid.Get(_location).Data, Game.State.Hero.Provider, Game.State.BoostsBag, Game.State.MapManager.Context.UserMarches.Count);
            if (HaveKnowledge)
            {
                var cell = Game.State.MapManager.Context.CurrentKingdom.Grid.Get(_location);
                // Looks up the research that unlocks monsters of this cell's level.
                _failedPrerequestResearch = Game.Data.GetDescriptorForResearch(Game.Data.GetResearchIdForMonsterUnlock(cell.Data.ObjectLevel));
            }
            else if (ShowAllRestrictions)
            {
                // A single failure other than MonsterLevelTooHigh needs neither the research nor
                // the list.
                UpdateRestrictions();
            }
            RebindAll();
        }

        protected override Dictionary<string, bool> GetRestrictions()
        {
            var result = new Dictionary<string, bool>();
            foreach (var failedMarchPrerequisitesId in _marchPrerequisites.FailedPrerequisitesID)
            {
                // Each failed prerequisite id becomes a key marked false.
                result.Add(failedMarchPrerequisitesId.ToString(), false);
            }
            return result;
        }

        public void UpgradeKnowledge()
        {
            Game.UI.GetTab<GeneralInfoTab>(WindowId.GeneralInformation, 0).Open(_failedPrerequestResearch.ResearchId, -1);
        }
    }
}
