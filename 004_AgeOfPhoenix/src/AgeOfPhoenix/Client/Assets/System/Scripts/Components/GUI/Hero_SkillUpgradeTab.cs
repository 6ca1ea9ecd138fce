/*
 * Shows the upgrade view for one hero talent. Activation resolves the talent descriptor from
 * either a requirement, which carries a target level, or a plain id. It then reads the current
 * level, lists unmet talent prerequisites as clickable widgets and rebinds the view. It listens
 * for hero skill changes for the tab's Lifetime, so every change to the same talent refreshes it,
 * and it closes the parent window once the level reaches the requirement's target. The bound
 * properties derive text, slider values and bonuses from the descriptor's first boost and the
 * current level.
 */
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;
using I2.Loc;
using MelteLio.StrategyX.Common;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.RequirementsSystem;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
using UnityEngine;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
    public class Hero_SkillUpgradeTab : AnItemsTab
    {
        #region FIELDS
        [SerializeField] private GenericBindableWidget _requirementItemPrefab;

        /// <summary>
        /// Set in ActivateCore; every bindable getter dereferences it, so binding assumes
        /// activation found a descriptor.
        /// </summary>
        private HeroTalentDescriptor _skillDescriptor;

        /// <summary>
        /// Target level when opened from a TalentRequirement, or -1 when opened by id; -1 keeps the
        /// close check in UpdateAndRebind from matching any non-negative level.
        /// </summary>
        private int _skillRequirementLevel;
        private int _skillLevel;

        private bool _areRequirementsSatisfied;
        #endregion

        #region BINDABLE PROPERTIES
        [Binding.Bindable] private AsyncSprite Icon
        {
            get { return IconPreloader.LoadIcon(_skillDescriptor); }
        }
        
        [Binding.Bindable] private string Description
        {
            get { return _skillDescriptor.GetLocalizedDescription(); }
        }
        
        [Binding.Bindable] private string Level
        {
            get { return string.Format(ScriptLocalization.LevelOfMax, _skillLevel, _skillDescriptor.MaxLevel); }
        }

        [Binding.Bindable] private string RequirementsTitle
        {
            // Names the next level, e.g. a talent at level 2 formats the hint with 3.
            get { return IsMaxLevel ? string.Empty : string.Format(ScriptLocalization.UpgradeCondition_Hint2, (_skillLevel + 1)); }
        }

        [Binding.Bindable] private string UpgradeTitle
        {
            get { return IsMaxLevel ? ScriptLocalization.SkillUpgradedToMax : string.Format(ScriptLocalization.SkillUpgradeText, (_skillLevel + 1)); }
        }

        [Binding.Bindable] private string SkillPoints
        {
            get
            {
                // Main talents draw from HeroSkillPoints; every other visual group uses the
                // invaders pool.
                var skillPoints = _skillDescriptor.VisualGroup == HeroTalentVisualGroup.Main ?
                    Game.State.Inventory.HeroSkillPoints.Count :
                    Game.State.Inventory.HeroSkillPointsInvaders.Count;

                return skillPoints.ToString();
            }
        }
        [Binding.Bindable] private string CurrentLevelBonus
        {
            get
            {
                // Only Boosts[0] is used and it scales linearly with level, e.g. a boost value of
                // 5 at level 3 shows 15; the descriptor must have at least one boost.
                return new SimpleBoostValue
                {
                    Kind = _skillDescriptor.Boosts[0].Kind,
                    Value = _skillDescriptor.Boosts[0].Value * (ulong)_skillLevel
                }.GetStringValue();
            }
        }
        [Binding.Bindable] private string NextLevelBonus
        {
            get
            {
                return IsMaxLevel ? string.Empty :
                    new SimpleBoostValue
                    {
                        Kind = _skillDescriptor.Boosts[0].Kind,
                        Value = _skillDescriptor.Boosts[0].Value * (ulong)(_skillLevel + 1)
                    }.GetStringValue();
            }
        }
        [Binding.Bindable] private bool IsEnoughSkillPoint
        {
            get
            {
                // Checks the same pool that SkillPoints displays.
                return _skillDescriptor.VisualGroup == HeroTalentVisualGroup.Main ?
                    Game.State.Inventory.HeroSkillPoints.Count != 0 :
                    Game.State.Inventory.HeroSkillPointsInvaders.Count != 0;
            }
        }
        [Binding.Bindable] private bool IsMaxLevel
        {
            // Equality test, so it relies on the level never exceeding MaxLevel.
            get { return _skillLevel == _skillDescriptor.MaxLevel; }
        }
        [Binding.Bindable] private float SliderLevel
        {
            get { return _skillLevel; }
        }
        [Binding.Bindable] private float SliderMaxLevel
        {
            get { return _skillDescriptor.MaxLevel; }
        }
        [Binding.Bindable] private bool AreRequirementsSatisfied
        {
            get { return _areRequirementsSatisfied; }
        }
        [HideInInspector]
        public HeroTalentDescriptor SkillDescriptor
        {
            get { return _skillDescriptor; }
        }
        #endregion

        public void Open(string heroSkillId)
        {
            OpenWindow(heroSkillId);
        }

        public void Open(TalentRequirement talentRequirement)
        {
            OpenWindow(talentRequirement);
        }

        protected override void ActivateCore(object data)
        {
            // Data is either a TalentRequirement or any object whose ToString gives the talent id.
            var talentRequirement = data as TalentRequirement;
            if (talentRequirement != null)
            {
                _skillDescriptor = Game.Data.GetDescriptorForTalent(talentRequirement.TalentId);
                _skillRequirementLevel = talentRequirement.Level;
            }
            else
            {
                _skillDescriptor = Game.Data.GetDescriptorForTalent(data.ToString());
                _skillRequirementLevel = -1;
            }

            // An unknown talent returns before binding or subscribing.
            if (_skillDescriptor == null) return;

            UpdateAndRebind();
            ParentWindow.SetLocalizedTitle(_skillDescriptor.GetLocalizedName());

            // Subscribed after the first update so the listener only handles later changes.
            Game.State.HeroSkills.ListenResearchesChange(Lifetime, UpdateInfoOnTalentChanged);
        }

        private void UpdateAndRebind()
        {
            _skillLevel = Game.State.HeroSkills.GetCurrentTalentLevel(_skillDescriptor.TalentId);
            
            // Closes once the requested level is reached, e.g. opened for level 2 and the talent
            // becomes 2 after an upgrade event; a direct open uses -1 and never closes here.
            if (_skillLevel == _skillRequirementLevel)
            {
                ParentWindow.CloseSelf();
                return;
            }

            // Must run before RebindAll so AreRequirementsSatisfied is current when bound.
            ShowRequirements();

            RebindAll();
        }

        private void UpdateInfoOnTalentChanged(HeroTalentWithLevel obj)
        {
            // The listener receives changes for all hero talents, so only this talent's events
            // trigger a refresh.
            if (obj.TalentId == _skillDescriptor.TalentId)
                UpdateAndRebind();
        }

        private void ShowRequirements()
        {
            var requirements = Game.RequirementsManager.ValidateTalentRequirements(_skillDescriptor.TalentId, Game.TimeSource.Now);
            // Only failed talent requirements are listed and counted; other failed kinds leave
            // _areRequirementsSatisfied true.
            var failedRequirements = requirements
                .FailedRequirements
                .Where(req => req is TalentRequirement)
                .ToArray();

            if (failedRequirements.Length > 0)
            {
                _areRequirementsSatisfied = false;

                RefillItems(_requirementItemPrefab, failedRequirements, SetRequirementsWidget);
            }
            else
            {
                _areRequirementsSatisfied = true;
            }
        }

        private void SetRequirementsWidget(GenericBindableWidget prefab, IRequirement requirement)
        {
            var talentRequirement = requirement as TalentRequirement;
            if (talentRequirement != null)
            {
                var talentDescriptor = Game.Data.GetDescriptorForTalent(talentRequirement.TalentId);

                prefab.SetValue("Icon", IconPreloader.LoadIcon(talentDescriptor));
                prefab.SetValue("Level", string.Format(ScriptLocalization.LevelWithNum, talentRequirement.Level));
                prefab.SetValue("Name", talentDescriptor.GetLocalizedName());

                // Clicking reopens this same tab type for the prerequisite, so that view closes
                // once the prerequisite reaches its required level.
                prefab.Click += () =>
                {
                    Game.UI.GetTab<Hero_SkillUpgradeTab>(WindowId.HeroSkillsUpgrade, 0).Open(talentRequirement);
                };
            }
        }

        public void Upgrade()
        {
            // Nothing changes locally here; the view refreshes when the change listener reports
            // the new level.
            Game.Rpc.MasterTalent(new TalentId {Id = _skillDescriptor.TalentId});
        }
    }
}
