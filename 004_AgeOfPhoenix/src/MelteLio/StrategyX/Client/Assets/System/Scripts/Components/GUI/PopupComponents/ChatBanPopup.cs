/*
 * Lets a moderator choose a ban duration for a chat message's author and issue the ban. Show
 * requires a ChatMessageEntry, shows the popup and rebuilds one toggle row per entry in the game
 * constants' ChatBanDurations_Hours. The first duration is preselected. Turning a row on records
 * its hours, and OnBanClick asks the moderation manager to ban the message's user for those hours,
 * then calls UI.Popups.CloseAll with this popup.
 */
#region

using System;
using System.Collections.Generic;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
using I2.Loc;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.UI;
using Color = UnityEngine.Color;
using AgeOfPhoenix.Client.Assets.System.Core;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
using MelteLio.StrategyX.Common.Api;

#endregion

namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Components.GUI.PopupComponents
{
    /// <summary>
    /// ChatBanPopup
    /// </summary>
    public class ChatBanPopup : PopupContent
    {
        [SerializeField] private Transform _itemsContainer;

        [SerializeField] private GenericBindableWidget _itemPrefab;

        /// <summary>
        /// Maps each row object to its duration in hours for OnHoursSelect; cleared at the start of
        /// each fill.
        /// </summary>
        private readonly Dictionary<GameObject, int> _items = new Dictionary<GameObject, int>();

        /// <summary>
        /// Holds the first duration right after a fill, then the duration of whichever row was last
        /// switched on.
        /// </summary>
        private int _selectedHours;
        private ChatMessageEntry _message;

        protected override void Show(object data)
        {
            if (data == null || !(data is ChatMessageEntry))
            {
                return;
            }

            _message = (ChatMessageEntry) data;
            // Shown first: the rows' toggles are looked up among active objects only.
            base.Show(data);
            Init();
        }

        private void Init()
        {
            ClearButtonsContainer();
            FillItems();
        }

        private void ClearButtonsContainer()
        {
            foreach (Transform item in _itemsContainer)
            {
                // Deactivated before Destroy, which only takes effect at the end of the frame, so
                // old rows do not show beside the new ones.
                item.gameObject.SetActive(false);
                Destroy(item.gameObject);
            }
        }

        private void FillItems()
        {
            _items.Clear();
            var firstItemFound = false;
            foreach (var hour in Data.GetGameConsts().ChatBanDurations_Hours)
            {
                var item = Instantiate(_itemPrefab, _itemsContainer);
                var toggle = item.GetComponentInChildren<Toggle>();

                // Only the first configured duration starts on; for durations 1, 24 and 168, the
                // value 1 is selected and stored.
                if (!firstItemFound)
                {
                    _selectedHours = hour;
                    toggle.isOn = true;
                    firstItemFound = true;
                }

                // The listener ignores switching off, so only the row that was just selected
                // updates _selectedHours.
                toggle.onValueChanged.AddListener(b =>
                {
                    if (b)
                    {
                        OnHoursSelect(item.gameObject);
                    }
                });

                item.SetValue("Value", GetHourStr(hour));

                item.gameObject.SetActive(true);
                item.MakeBindReadyAndRebindAll();
                _items.Add(item.gameObject, hour);
            }
        }

        private string GetHourStr(int h)
        {
            // Whole hours become a TimeSpan, so 36 is formatted as one day and twelve hours.
            var span = new TimeSpan(h, 0, 0);
            return span.ToTimeString(true);
        }

        public void OnHoursSelect(GameObject sender)
        {
            // Objects not created by the current fill are ignored.
            if (!_items.ContainsKey(sender))
            {
                return;
            }

            _selectedHours = _items[sender];
        }

        public void OnBanClick()
        {
            State.ModerationManager.BanUser(_message.UserId, _selectedHours);
            UI.Popups.CloseAll(this);
        }
    }
}
