/*
 * Standalone variant of the private chat list that keeps one chat highlighted as the active
 * dialog. The first item set up when nothing is active becomes active and opens its details.
 * Clicking an item makes it the only active one. Reused items refresh their active flag and data,
 * and new items get checkbox and click handlers.
 */
using System.Linq;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs
{
    public class Mails_PrivateChatsStandaloneTab : Mails_PrivateChatsTab
    {
        public Mails_PrivateChatsStandaloneTab()
        {

        }

        protected override void ActivateCore(object data)
        {
            if (_currentActiveItem != null)
                _currentActiveItem.OpenDetailInfo();

            base.ActivateCore(data);
        }

        /// <summary>
        /// Records the item under its chat key; handlers are attached only when the object is new,
        /// so reused objects do not collect duplicates.
        /// </summary>
        public override void SetupItem(GameObject obj, object data, bool isNew)
        {
            var reportItem = obj.GetComponent<Mail_PrivateChatItem>();
            _items[GetKey(data)] = reportItem;

            if (!isNew)
            {
                reportItem.IsActive = (reportItem == _currentActiveItem);
                reportItem.Setup(data);
            }
            else
            {
                reportItem.OnCheckedChanged += OnCheckChanged_UpdateControlPanel;
                reportItem.Init(data, false, (reportItem == _currentActiveItem));
                reportItem.Click += () => ShowActiveDialog(reportItem);
            }

            // With no active chat, the item being set up becomes active and opens, which normally
            // picks the first one after a reset.
            if (_currentActiveItem == null)
            {
                _currentActiveItem = reportItem;
                _currentActiveItem.OpenDetailInfo();
            }
        }

        /// <summary>
        /// Marks the clicked item as the only active one and rebinds each, then remembers it.
        /// </summary>
        private void ShowActiveDialog(Mail_PrivateChatItem item)
        {
            var items = _items.Values.ToList();

            if (items.Count > 0)
            {
                foreach (var reportItem in items)
                {
                    reportItem.IsActive = (reportItem == item);
                    reportItem.MakeBindReadyAndRebindAll();
                }

                _currentActiveItem = item;
            }
        }

    }

}
