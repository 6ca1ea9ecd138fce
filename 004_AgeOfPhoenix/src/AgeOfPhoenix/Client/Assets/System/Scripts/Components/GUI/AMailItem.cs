/*
 * Base for a selectable, bindable mail list row. Subclasses supply the time strings and the read
 * flag, and load their own data in Setup. This class keeps the checked and active flags and
 * forwards clicks to Click subscribers. Init must run before the row is used, because it resets
 * the flags, calls Setup and rebinds.
 */
using System;
using Binding;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.Utils;
using UnityEngine;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
    public abstract class AMailItem : APropertyBindableBehaviour
    {
        private bool _checked;

        /// <summary>
        /// Defaults to an empty lambda so the Checked setter can call it without a null check.
        /// </summary>
        public Action<bool> OnCheckedChanged = isChecked => {};

        [Bindable]
        public bool Checked
        {
            get { return _checked; }
            set
            {
                // Assigning the current value does nothing, so neither binding listeners nor
                // OnCheckedChanged fire for it.
                if (_checked != value)
                {
                    _checked = value;
                    RaisePropertyChanged("Checked");

                    OnCheckedChanged(value);
                }
            }
        }

        [Bindable]
        public virtual bool IsActive
        {
            get;
            set;
        }

        [Bindable]
        public abstract string Time_hh_mm
        {
            get;
        }

        [Bindable]
        public abstract string Time_dd_mm_yyyy
        {
            get;
        }

        [Bindable]
        public abstract bool IsRead
        {
            get;
        }

        public event Action Click;

        public void Init(object data, bool isChecked = false, bool isActive = false)
        {
            // Writes the field directly, so initialisation raises no change notice and does not
            // call OnCheckedChanged.
            _checked = isChecked;
            IsActive = isActive;
            Setup(data);
            MakeBindReadyAndRebindAll();

            // Removes every Click handler after setup, so handlers attached before a repeated Init
            // do not survive it.
            if (Click != null)
            {
                Click.GetInvocationList().ForEach(evnt => Click -= evnt as Action);
            }
        }
        
        public virtual void Setup(object data)
        {
            MakeBindReadyAndRebindAll();
        }

        public virtual void OpenDetailInfo()
        {
            if (Click != null)
            {
                Click();
            }
        }
    }
}
