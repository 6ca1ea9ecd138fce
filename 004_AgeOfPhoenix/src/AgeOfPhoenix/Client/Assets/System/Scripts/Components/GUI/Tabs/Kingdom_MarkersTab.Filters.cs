namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs
{
    using global::System;
    using MelteLio.StrategyX.Common.Api;
    using UnityEngine;

    public partial class Kingdom_MarkersTab
    {
        /// <summary>
        /// One filter per marker type, built on the first activation and kept after that; a
        /// filter that changes rebuilds the list.
        /// </summary>
        private void SetupFilters()
        {
            if (_filterItems.Count > 0)
            {
                return;
            }

            foreach (KingdomMarkerType type in Enum.GetValues(typeof(KingdomMarkerType)))
            {
                var filterObj = Instantiate(_filterItemPrefab, _filterContainer, false);
                var filter = filterObj.GetComponent<MarkerTypeItem>();
                filter.Init(type);
                filter.StateChanged += FilterStateChanged_UpdateState;
                filterObj.SetActive(true);
                _filterItems.Add(type, filter);
            }
        }
    }
}
