/*
 * Popup listing saved login entries read from LoginHistoryTools, one DebugLoginHistoryItem widget
 * each, and passing the chosen entry to the callback given to Init. Edits and deletes reload the
 * stored list, change the entry whose Token matches, and save it back; deletes and a full reset
 * also rebuild the widgets.
 */
using System;
using System.Collections.Generic;
using Binding;
using UnityEngine;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.PopupComponents
{
    public class DebugLoginHistoryContent : PopupContent
    {
        [SerializeField]
        private Transform _itemsContent;

        [SerializeField]
        private DebugLoginHistoryItem _itemPrefab;

        private Action<LoginHistoryData> _callback;
        private LoginHistoryTools _loginTools = new LoginHistoryTools();

        public void Init(Action<LoginHistoryData> callback)
        {
            _callback = callback;
            FillItems();
            MakeBindReadyAndRebindAll();
        }

        private void FillItems()
        {
            foreach(Transform obj in _itemsContent)
            {
                // Destroy only takes effect at the end of the frame, so hiding first keeps old
                // rows from showing beside the new ones.
                obj.gameObject.SetActive(false);
                Destroy(obj.gameObject);
            }

            foreach(LoginHistoryData item in _loginTools.RestoreHistory())
            {
                DebugLoginHistoryItem itemWidget = Instantiate(_itemPrefab);
                itemWidget.transform.SetParent(_itemsContent, false);
                itemWidget.Initialize(item);
                itemWidget.gameObject.SetActive(true);
                itemWidget.OnDelete += OnDelete;
                itemWidget.OnLogin += OnLogin;
                // The name typed into a row is already on its item object; OnEdit copies it into a
                // freshly restored list before saving.
                itemWidget.OnEditName += OnEdit;
            }
        }

        private void OnEdit(LoginHistoryData item)
        {
            List<LoginHistoryData> list = _loginTools.RestoreHistory();
            // Matches on Token only, so with duplicate tokens only the first stored entry gets the
            // new name.
            LoginHistoryData itemInList = list.Find(i => i.Token == item.Token);
            itemInList.Name = item.Name;
            _loginTools.SaveHistory(list);
        }

        private void OnDelete(LoginHistoryData item)
        {
            List<LoginHistoryData> list = _loginTools.RestoreHistory();
            LoginHistoryData itemInList = list.Find(i => i.Token == item.Token);
            list.Remove(itemInList);
            _loginTools.SaveHistory(list);

            // Rebuilt from storage so the removed row disappears from the list.
            FillItems();
        }

        private void OnLogin(LoginHistoryData item)
        {
            if(_callback != null)
                _callback(item);
        }

        public void ResetHistory()
        {
            _loginTools.ResetHistory();
            FillItems();
        }
    }
}
