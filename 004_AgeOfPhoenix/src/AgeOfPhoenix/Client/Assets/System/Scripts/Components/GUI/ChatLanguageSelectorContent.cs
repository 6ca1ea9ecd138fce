/*
 * Lets the player pick a chat language from a popup list built from every LanguageKind value, then
 * hands the choice back through a callback. Show takes a Data object holding the preselected value
 * and the callback, shows the popup and rebuilds the rows. Toggle changes go through SelectValue,
 * which records the chosen value in that same Data object. ApplyLanguage passes it to the callback
 * and closes the popup.
 */
#region

using System;
using System.Collections.Generic;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
using MelteLio.StrategyX.Client.Assets.System.Scripts.Extensions;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.UI;
using AgeOfPhoenix.Client.System.Scripts;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
using AgeOfPhoenix.Client.System.Core.Extensions;

#endregion

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
    /// <summary>
    /// ChatLanguageSelectorContent
    /// </summary>
    public class ChatLanguageSelectorContent : PopupContent
    {
        public class Data
        {
            /// <summary>
            /// Holds the integer form of a LanguageKind; SelectValue overwrites it, so the caller's
            /// own Data object always sees the latest pick.
            /// </summary>
            public int Selected;
            public Action<int> OnSelectAction;
        }

        [SerializeField] private Transform _itemsContainer;

        [SerializeField] private Transform _itemPrefab;

        private Data _data;
        /// <summary>
        /// Maps each row's transform to its LanguageKind value so SelectValue can turn a toggle
        /// back into a language; it is cleared and refilled on every FillList.
        /// </summary>
        private readonly Dictionary<Transform, int> _togglesList = new Dictionary<Transform, int>();

        protected override void Show(object data)
        {
            // Anything other than a Data object, including null, leaves the popup hidden.
            _data = data as Data;
            if (_data == null)
            {
                return;
            }

            // Shown first: the rows' toggles are looked up among active objects only.
            base.Show(data);
            FillList();
        }

        private void FillList()
        {
            // Old rows are destroyed and the map is cleared before refilling, so reopening neither
            // duplicates rows nor keeps stale keys.
            ClearContainer();
            _togglesList.Clear();
            foreach (var t in Enum.GetValues(typeof(LanguageKind)))
            {
                var value = (int) t;
                var item = Instantiate(_itemPrefab);
                item.transform.SetParent(_itemsContainer, false);
                item.gameObject.SetActive(true);
                // Only the row whose value equals Data.Selected starts switched on; if no value
                // matches, every row starts off.
                item.GetComponentInChildren<Toggle>().isOn = value == _data.Selected;
                var itemWidget = item.GetComponent<GenericBindableWidget>();
                itemWidget.SetValue("Image", IconPreloader.LoadLanguageIcon((LanguageKind) (int) t));
                itemWidget.SetValue("Value", ((LanguageKind) (int) t).GetLocalizedName());
                itemWidget.MakeBindReadyAndRebindAll();
                _togglesList.Add(item.transform, value);
            }
        }

        private void ClearContainer()
        {
            foreach (Transform item in _itemsContainer)
            {
                Destroy(item.gameObject);
            }
        }

        /// <summary>
        /// Toggles switching off and toggles missing from the map are ignored, so only the row just
        /// turned on changes the selection.
        /// </summary>
        public void SelectValue(Toggle sender)
        {
            if (sender.isOn && _togglesList.ContainsKey(sender.transform))
            {
                _data.Selected = _togglesList[sender.transform];
            }
        }

        public void ApplyLanguage()
        {
            // The callback is optional; the popup closes either way.
            _data.OnSelectAction?.Invoke(_data.Selected);
            CloseSelf();
        }
    }
}
