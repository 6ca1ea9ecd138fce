/*
 * Wraps one UnitKindModificator so bound UI can read its unit kind, that kind's localized name and
 * its modifier as a percent string. Init must run before any binding reads these getters, because
 * each one dereferences the stored modificator, and Init then triggers a full rebind.
 */
using System;
using AgeOfPhoenix.Client.System.Core.Extensions;
using Binding;
using MelteLio.StrategyX.Common.Api;
using I2.Loc;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
    public class ModifierItem : APropertyBindableBehaviour
    {
        private UnitKindModificator _modificator;

        [Bindable(ReturnType = typeof(CombatUnitKind))]
        public Enum Type
        {
            get { return _modificator.Kind; }
        }

        [Bindable]
        public string ClassName
        {
            get { return ScriptLocalization.Get(_modificator.Kind + "_name"); }
        }

        [Bindable]
        public string Value
        {
            // The modifier is divided by 100 and made non-negative before formatting, so -25
            // becomes 0.25 and the sign is dropped.
            get { return (Math.Abs(_modificator.Modificator/100f)).ToPersentString(); }
        }

        public void Init(UnitKindModificator modificator)
        {
            _modificator = modificator;

            MakeBindReadyAndRebindAll();
        }
    }
}
