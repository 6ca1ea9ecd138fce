/*
 * Shows a titled list of toggles, one for each string in Data.Values, with the toggle at index
 * SelectedItem turned on. The index the user picks is handed back through Data.OnSelectAction.
 * Show copies the title and builds the items. SelectValue is called by the toggles: it maps the
 * sender's transform back to its index, invokes the callback and closes the popup.
 */
using System;
using System.Collections.Generic;
using JetBrains.Annotations;
using UnityEngine;
using UnityEngine.Assertions;
using UnityEngine.UI;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
    /// <summary>
    /// Окно для выбора фильтра на покорение
    /// </summary>
    public class ToggleListSelectorContent : PopupContent
    {
        #region Sheets / Consts / Fields

        [SerializeField] private Transform _itemsContainer;
        [SerializeField] private Transform _itemPrefab;

        private Data _currentData;
        /// <summary>
        /// Maps each created item's root transform to its index in Values. SelectValue looks up
        /// sender.transform, so a lookup only succeeds when the Toggle sits on the item's root
        /// object.
        /// </summary>
        private Dictionary<Transform, int> _togglesList = new Dictionary<Transform, int>();

        #endregion

        #region Constructors / Destructors
        #endregion

        #region Properties
        #endregion

        protected override void Show(object data)
        {
            // For null or non-Data input, Show returns before base.Show, so the base show logic
            // never runs.
            _currentData = data as Data;
            if (_currentData == null)
                return;

            _title = _currentData.Title;
            base.Show(data);
            FillFilter(_currentData);
        }

        private void FillFilter(Data data)
        {
            // Old items are removed so a repeated Show does not stack them. Unity's Destroy is
            // deferred until the end of the frame.
            ClearContainer();
            _togglesList.Clear();
            foreach (var value in data.Values)
            {
                var id = data.Values.IndexOf(value);
                var item = Instantiate(_itemPrefab);
                item.transform.SetParent(_itemsContainer, false);
                item.gameObject.SetActive(true);
                // Example: Values ["A","B","C"] with SelectedItem 1 turns on only "B". A
                // SelectedItem outside 0..2 leaves every toggle off. The item is added to
                // _togglesList only after this line, so any change event fired here is ignored by
                // SelectValue.
                item.GetComponentInChildren<Toggle>().isOn = id == data.SelectedItem;   // Проверка на выбранный разрюб(для восстановления при рестарте и обновлении страницы)
                item.GetComponentInChildren<Text>().text = value;
                _togglesList.Add(item.transform, id);
            }
        }

        private void ClearContainer()
        {
            foreach (Transform item in _itemsContainer)
                Destroy(item.gameObject);
        }

        #region Listeners

        /// <summary>
        /// Метод вызывается на тоггл и если он включен, то попадает в адаптер на проверку и в делегат на фильтрацию
        /// </summary>
        /// <param name="sender"></param>
        public void SelectValue(Toggle sender)
        {
            // Only a switch to on is acted on. Toggles being switched off, and toggles not created
            // by FillFilter, do nothing.
            if (sender.isOn && _togglesList.ContainsKey(sender.transform) && _currentData != null)
            {
                if (_currentData.OnSelectAction != null)
                    _currentData.OnSelectAction(_togglesList[sender.transform]);

                CloseSelf();
            }
        }

        #endregion
        
        [UsedImplicitly]
        public class Data
        {
            public string Title;
            public List<string> Values;
            public Int32 SelectedItem;
            public Action<int> OnSelectAction;
        }
    }
}
