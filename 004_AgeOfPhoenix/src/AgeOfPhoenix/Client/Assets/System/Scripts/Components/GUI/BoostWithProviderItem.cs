/*
 * Displays one boost as bindable text: its localized boost name, provider kind and provider detail
 * names, a signed value, a signed comparison value, and whether the value is more than, less than
 * or equal to the comparison. Public Init overloads chain downward: the BoostValueWithProvider
 * overload calls the BoostWithProvider overload, which stores the record and calls the BoostKind
 * overload, which stores the kind and ends in the private Init that stores the values and rebinds.
 * Every getter computes from the nullable fields, so an uninitialized item shows empty names and
 * "-" values.
 */
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Core.Extensions;
using Binding;
using MelteLio.StrategyX.Common.Api;
using System;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
    public class BoostWithProviderItem : APropertyBindableBehaviour
    {
        /// <summary>
        /// Set only by the BoostWithProvider overload; ProviderDetailName stays empty until then.
        /// </summary>
        private BoostWithProvider _boostWithProvider;
  
        /// <summary>
        /// Null means "not set yet"; only the protected ProviderKind overload sets _providerKind,
        /// so ProviderName stays empty on the BoostWithProvider path.
        /// </summary>
        private BoostKind? _boostKind = null;
        private ProviderKind? _providerKind = null;
        private ulong? _value = null;
        private ulong? _compareValue = null;

        public BoostWithProviderItem()
        {

        }

        #region Bindable properties

        [Bindable]
        public string Name
        {
            get { return _boostKind == null ? string.Empty : ((BoostKind)_boostKind).GetLocalizedName(); }
        }

        [Bindable]
        public string ProviderName
        {
            get { return _providerKind == null ? string.Empty : ((ProviderKind)_providerKind).GetLocalizedName(); }
        }

        [Bindable]
        public string ProviderDetailName
        {
            get { return _boostWithProvider == null ? string.Empty : _boostWithProvider.ProviderId.GetLocalizedName(); }
        }


        [Bindable]
        public string Value
        {
            // When the kind is known but the value is null, 0 is formatted instead.
            get { return _boostKind == null ? "-" : BoostValueEx.GetSignStringValue(_value ?? 0, (BoostKind)_boostKind); }
        }

        [Bindable]
        public string CompareValue
        {
            get { return _boostKind == null ? "-" : BoostValueEx.GetSignStringValue(_compareValue ?? 0, (BoostKind)_boostKind); }
        }

        /// <summary>
        /// Rules in order: a null value is Less; a null comparison or equal numbers is Equals;
        /// otherwise More or Less. Example: value 5 and compare 3 give More, value 5 and no compare
        /// give Equals.
        /// </summary>
        [Bindable(ReturnType = typeof(CompareResult))]
        public Enum CompareResultType
        {
            get
            {
                if (_value == null)
                {
                    return CompareResult.Less;
                }
                else
                if (_compareValue == null || _value == _compareValue)
                {
                    return CompareResult.Equals;
                }
                else
                {
                    return _value > _compareValue ? CompareResult.More : CompareResult.Less;
                }
            }
        }
        #endregion

        #region  Init
        /// <summary>
        /// Every Init path ends here; both fields are overwritten, so omitting compareValue clears
        /// an earlier comparison, and rebinding comes after the writes so views read the new
        /// values.
        /// </summary>
        private void Init(ulong? value, ulong? compareValue = null) 
        {
            _value = value;
            _compareValue = compareValue;
            
            MakeBindReadyAndRebindAll();
        }
        
        /// <summary>
        /// Leaves _boostKind as it was, so Name and Value keep their previous state.
        /// </summary>
        protected void Init(ProviderKind providerKind, ulong? value = null, ulong? compareValue=null)
        {
            _providerKind = providerKind;

            Init(value, compareValue);
        }

        protected void Init(BoostKind boostKind, ulong? value, ulong? compareValue = null)
        {
            _boostKind = boostKind;

            Init(value, compareValue);
        }

        /// <summary>
        /// No comparison is passed, so CompareResultType reports Equals, or Less if the value is
        /// null.
        /// </summary>
        public void Init(BoostValueWithProvider boost)
        {
            Init(boost.BoostWithProvider, boost.Value);
        }

        public void Init(BoostWithProvider boostWithProvider, ulong? value, ulong? compareValue = null)
        {
            _boostWithProvider = boostWithProvider;

            Init(_boostWithProvider.BoostKind, value, compareValue);
        }
        #endregion Init

    }
}
