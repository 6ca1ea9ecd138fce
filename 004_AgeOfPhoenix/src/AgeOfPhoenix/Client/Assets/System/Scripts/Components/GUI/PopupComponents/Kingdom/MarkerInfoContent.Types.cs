using System;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs;
using MelteLio.StrategyX.Common.Api;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.PopupComponents.Kingdom
{
    public partial class MarkerInfoContent
    {
        /// <summary>
        /// One choice per marker type, built once; the first type is chosen while none is, so a
        /// new marker always has a type to save with.
        /// </summary>
        private void SetupTypes()
        {
            if (_typeItems.Count == 0)
            {
                foreach (KingdomMarkerType type in Enum.GetValues(typeof(KingdomMarkerType)))
                {
                    var typeObj = Instantiate(_markerTypePrefab, _typesContainer, false);
                    var typeItem = typeObj.GetComponent<MarkerTypeItem>();
                    typeItem.Init(type);
                    typeItem.StateChanged += OnTypeStateChanged_UpdateTypes;
                    typeObj.SetActive(true);
                    _typeItems.Add(type, typeItem);
                }
            }

            if (!_typeItems.Values.Any(item => item.Selected))
            {
                _typeItems.First().Value.Selected = true;
            }
        }
    }
}
