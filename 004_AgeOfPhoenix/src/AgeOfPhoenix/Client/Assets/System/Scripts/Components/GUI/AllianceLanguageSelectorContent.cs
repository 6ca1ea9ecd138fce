/*
 * Lists every LanguageKind value as a toggle row and lets the user pick one. Each row's transform
 * is mapped to its language value, and SelectValue writes the chosen value into the caller's Data
 * object. ApplyLanguage then hands that value to the caller's callback and closes the popup.
 */
using System;
using System.Collections.Generic;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
    public class AllianceLanguageSelectorContent : PopupContent
    {
        [SerializeField] private Transform _itemsContainer;
        [SerializeField] private Transform _itemPrefab;

        private Data _data;

        /// <summary>
        /// Maps each row's root transform to the integer value of its language. It is refilled on
        /// each FillList call.
        /// </summary>
        private readonly Dictionary<Transform, int> _togglesList = new Dictionary<Transform, int>();

        protected override void Show(object data)
        {
            _data = data as Data;

            // Without Data the popup is neither filled nor shown.
            if (_data == null)
                return;

            // Items are rebuilt on every Show, so the list always matches the enum and the current
            // selection. Shown first: the rows' toggles are looked up among active objects only.
            base.Show(data);
            FillList();
        }

        private void FillList()
        {
            // Old rows are removed before new ones are added so repeated Shows don't stack rows.
            // Unity's Destroy takes effect at the end of the frame.
            ClearContainer();
            _togglesList.Clear();

            foreach (var lang in Enum.GetValues(typeof(LanguageKind)))
            {
                var intValue = (int) lang;
                var item = Instantiate(_itemPrefab);

                item.transform.SetParent(_itemsContainer, false);
                item.gameObject.SetActive(true);
                // Only the row whose value equals the caller's Selected starts switched on.
                item.GetComponentInChildren<Toggle>().isOn = intValue == _data.Selected;

                var bindable = item.GetComponent<GenericBindableWidget>();

                bindable.SetValue("Image", IconPreloader.LoadLanguageIcon((LanguageKind) (int) lang));
                bindable.SetValue("Value", ((LanguageKind) (int) lang).GetLocalizedName());
                bindable.MakeBindReadyAndRebindAll();

                _togglesList.Add(item.transform, intValue);
            }
        }

        private void ClearContainer()
        {
            foreach (Transform item in _itemsContainer)
                Destroy(item.gameObject);
        }

        public void SelectValue(Toggle sender)
        {
            // Only a toggle turning on changes Selected, so the toggle that switches off does not
            // overwrite the choice. A sender whose transform was not registered in FillList is
            // ignored.
            if (sender.isOn && _togglesList.ContainsKey(sender.transform))
                _data.Selected = _togglesList[sender.transform];
        }

        public void ApplyLanguage()
        {
            // The value passed on is the one last written by SelectValue, or the caller's initial
            // value if nothing was picked.
            _data.OnSelectAction?.Invoke(_data.Selected);

            CloseSelf();
        }

        public class Data
        {
            public int Selected;
            public Action<int> OnSelectAction;
        }
    }
}
