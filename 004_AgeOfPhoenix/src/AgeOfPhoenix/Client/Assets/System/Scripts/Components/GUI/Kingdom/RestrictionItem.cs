/*
 * One row of a restriction checklist, holding a localization key for its text and a checker
 * delegate exposed as CompleteRestriction. Init stores both, rebinds and returns the row, so
 * creation and initialisation can be chained.
 */
using System;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.System.Core.Extensions;
using MelteLio.StrategyX.Client.Api;
using MelteLio.StrategyX.Common.Api;
using ScriptLocalization = I2.Loc.ScriptLocalization;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Kingdom
{
    public class RestrictionItem : Binding.APropertyBindableBehaviour
    {
        private string _restrictionText;
        private Func<bool> _checker;

        [Binding.Bindable]
        public bool CompleteRestriction => _checker == null || _checker();

        [Binding.Bindable]
        private string RestrictionText => ScriptLocalization.Get(_restrictionText);

        public RestrictionItem Init(string localizeKey, Func<bool> checker)
        {
            _restrictionText = localizeKey;
            _checker = checker;
            MakeBindReadyAndRebindAll();
            return this;
        }
    }
}
