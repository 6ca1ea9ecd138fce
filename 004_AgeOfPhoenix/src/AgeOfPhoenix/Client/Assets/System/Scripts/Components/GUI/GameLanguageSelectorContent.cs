/*
 * Builds a popup that lists one toggle row for each LanguageKind value the localization manager
 * reports as available, and remembers which row stands for which language name. Show stores the
 * caller's Data and rebuilds the rows. Toggle callbacks write the chosen name into that same Data
 * object, so the caller's instance holds the latest choice. ApplyLanguage then hands Data.Selected
 * to the caller's callback and closes the popup.
 */
using System;
using System.Collections.Generic;
using I2.Loc;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Core.Extensions;
using MelteLio.StrategyX.Common.Api;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
using AgeOfPhoenix.Client.System.Scripts;
using UnityEngine;
using UnityEngine.UI;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
    public class GameLanguageSelectorContent : PopupContent
    {
        /// <summary>
        /// Selected holds a language name as produced by LanguageKind.ToString; it is both the
        /// initial choice and the result passed to OnSelectAction.
        /// </summary>
        public class Data
        {
            public string Selected;
            public Action<string> OnSelectAction;
        }

        [SerializeField]
        private Transform _itemsContainer;
        [SerializeField]
        private Transform _itemPrefab;

        private Data _data = null;

        /// <summary>
        /// Maps each row's root transform to its language name. SelectValue looks up the sending
        /// toggle's own transform, so a match is found only when the Toggle sits on the row's root
        /// object.
        /// </summary>
        private readonly Dictionary<Transform, string> _togglesList = new Dictionary<Transform, string>();

        protected override void Show(object data)
        {
            _data = data as Data;
            // Data of any other type leaves the popup unshown and the existing rows untouched.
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
            // Old rows are destroyed and the map is cleared, so a repeated Show neither duplicates
            // rows nor keeps stale keys.
            ClearContainer();
            _togglesList.Clear();

            foreach (var v in Enum.GetValues(typeof(LanguageKind)))
            {
                // A LanguageKind value with no matching language in the localization sources gets
                // no row.
                if (!LocalizationManager.HasLanguage(v.ToString()))
                {
                    continue;
                }
                Transform item = Instantiate(_itemPrefab);
                item.SetParent(_itemsContainer, false);
                item.gameObject.SetActive(true);

                // Only the row whose name equals Selected starts switched on; if Selected matches
                // none, every row starts off.
                item.GetComponentInChildren<Toggle>().isOn = v.ToString() == _data.Selected;

                GenericBindableWidget item_data = item.GetComponent<GenericBindableWidget>();
                item_data.SetValue("Image", IconPreloader.LoadLanguageIcon((LanguageKind)v));
                item_data.SetValue("Value", ((LanguageKind)v).GetLocalizedName());
                item_data.MakeBindReadyAndRebindAll();

                _togglesList.Add(item.transform, v.ToString());
            }
        }

        private void ClearContainer()
        {
            foreach (Transform child in _itemsContainer)
            {
                Destroy(child.gameObject);
            }
        }

        /// <summary>
        /// Switching a toggle off is ignored, so Selected keeps the last language that was switched
        /// on.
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
            // The callback is optional, and the popup closes either way; _data must already have
            // been set by a successful Show.
            if (_data.OnSelectAction != null)
            {
                _data.OnSelectAction(_data.Selected);
            }

            CloseSelf();
        }
    }
}
