/*
 * An expandable group row of boosts, built on BoostWithProviderItem. Either Init overload stores
 * the booster lists and passes totals or the provider kind to the base Init. Boosters gives a
 * child collection the distinct providers found in either list. The collection's setup callback,
 * SetupBoostWithProvider, fills each new child row with that provider's value from each list.
 * IsOpen, which SwitchState toggles, tracks whether the group is expanded.
 */
using Binding;
using MelteLio.StrategyX.Common.Api;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
    public class BoostWithProviderGroupItem : BoostWithProviderItem
    {
        [Bindable]
        public bool IsOpen
        {
            get { return _isOpen; }
            set
            {
                // Notifies only on a real change, so setting the same value does not rebind.
                if (_isOpen != value)
                {
                    _isOpen = value;
                    RaisePropertyChanged(nameof(IsOpen));
                }
            }
        }

        //!INFO:  Union of both boosters - old and new
        [Bindable]
        public Collection Boosters
        {
            get
            {
                // Without a compare list, only the current boosters' providers are listed.
                if (_compareBoosters == null)
                {
                    return new Collection(_boosters.Select(boost => boost.BoostWithProvider));
                }
                // Union removes duplicates by equality, e.g. current {A,B} and compare {B,C} give
                // A, B, C.
                return new Collection(_boosters.Select(boost => boost.BoostWithProvider).Union(_compareBoosters.Select(boost => boost.BoostWithProvider)));
            }
        }

        private IEnumerable<BoostValueWithProvider> _boosters;
        private IEnumerable<BoostValueWithProvider> _compareBoosters;
        private bool _isOpen;

        public void Init(BoostKind boostKind, IEnumerable<BoostValueWithProvider> boosts, IEnumerable<BoostValueWithProvider> compareBoosts = null)
        {
            _boosters = boosts;
            _compareBoosters = compareBoosts;
            _isOpen = false;
            // Sums values for the header, e.g. boosts 5 and 10 give 15; a missing compare list
            // counts as 0.
            Init(boostKind, _boosters.Sum(boost => boost.Value), _compareBoosters == null ? 0 : _compareBoosters.Sum(boost => boost.Value));
        }

        public void Init(ProviderKind providerKind, IEnumerable<BoostValueWithProvider> boosters)
        {
            _boosters = boosters;
            // Grouping by provider kind drops the compare list, so child rows get no compare
            // value.
            _compareBoosters = null;
            Init(providerKind);
        }

        public void SetupBoostWithProvider(GameObject gObj, object data, bool isNew)
        {
            // Only newly created rows are set up; rows with isNew false are left unchanged.
            if (isNew)
            {
                BoostWithProvider boostProvider = (BoostWithProvider)data;
                BoostValueWithProvider booster = _boosters?.FirstOrDefault((item) => { return item.BoostWithProvider.Equals(boostProvider); });
                BoostValueWithProvider compareBooster = _compareBoosters?.FirstOrDefault((item) => { return item.BoostWithProvider.Equals(boostProvider); });
                // A provider missing from one list gets null for that side, e.g. C above has no
                // current value but does have a compare value.
                gObj.GetComponent<BoostWithProviderItem>().Init(boostProvider, booster == null ? default(ulong?) : booster.Value, compareBooster == null ? default(ulong?) : compareBooster.Value);
            }
        }

        public void SwitchState()
        {
            IsOpen = !IsOpen;
        }
    }
}
