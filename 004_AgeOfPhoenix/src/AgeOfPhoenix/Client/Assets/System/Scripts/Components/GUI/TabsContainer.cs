/*
 * Shows one toggle marker per tab inside a container and maps each tab to its marker. SetTabs
 * removes the previous markers before it builds new ones, and hides the whole strip when fewer
 * than two tabs are given.
 */
using System.Collections.Generic;
using System.Linq;
using Binding;
using UnityEngine;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
    public class TabsContainer : MonoBehaviour
    {
        [SerializeField]
        private Transform _tabsContainer;
        [SerializeField] 
        private TabMarker _tabPrefab;

		/// <summary>
		/// Cleared and refilled on every SetTabs call, so its keys are exactly the tabs last passed
		/// in.
		/// </summary>
		private readonly Dictionary<ATab, TabMarker> _tabMarkers = new Dictionary<ATab, TabMarker>();

        public void SetTabs(IEnumerable<ATab> tabs, ATab current)
        {
			foreach (Transform child in _tabsContainer)
			{
				child.gameObject.SetActive(false);
                GameObject.Destroy(child.gameObject);
			}
			// Destroy takes effect only at the end of the frame. Detaching here lets childCount
			// and GetChild reflect only the new markers straight away.
			_tabsContainer.DetachChildren();
	        _tabMarkers.Clear();

            // Count() enumerates tabs once here, and the loop below enumerates it again.
            if (tabs.Count() < 2)
            {
                gameObject.SetActive(false);
                // If we have exactly one tab, activate it.
                tabs.First().Activate();
				return;
            }

            foreach (var tab in tabs)
            {
                var tabMarker = Instantiate(_tabPrefab);
                tabMarker.Tab = tab;
                _tabMarkers.Add(tab, tabMarker);
                tabMarker.transform.SetParent(_tabsContainer, false);
                tabMarker.gameObject.SetActive(true);
            }

            // current must be one of the tabs passed in; otherwise the dictionary lookup throws.
            _tabMarkers[current].Toggle.isOn = true;
            gameObject.SetActive(true);
        }

        public Transform GetTabByIndex(int index)
        {
            // Indices out of range, including negative ones, return null instead of throwing.
            if (_tabsContainer.childCount <= index || index < 0) return null;
            return _tabsContainer.GetChild(index);
        }
    }
}
