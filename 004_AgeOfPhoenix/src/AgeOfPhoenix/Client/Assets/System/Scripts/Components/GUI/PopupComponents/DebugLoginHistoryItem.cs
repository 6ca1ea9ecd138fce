/*
 * One row of the login history list: binds an entry's name, token, host and last login time, and
 * raises OnDelete, OnLogin or OnEditName with that entry when its buttons are used.
 */
using System;
using Binding;
using UnityEngine;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.PopupComponents
{
    public class DebugLoginHistoryItem : Binding.APropertyBindableBehaviour
    {
        private LoginHistoryData _item;

        /// <summary>
        /// Public delegate fields, subscribed with += by the owning list; a call with no subscriber
        /// does nothing.
        /// </summary>
        public Action<LoginHistoryData> OnEditName;
        public Action<LoginHistoryData> OnDelete;
        public Action<LoginHistoryData> OnLogin;

        [Bindable]
        private string Name
        {
            get { return _item.Name; }
            // Edits made in the bound name field change the entry object itself; nothing is saved
            // until the OnEditName subscriber does it.
            set { _item.Name = value; }
        }

        [Bindable]
        private string Token
        {
            get { return _item.Token; }
        }

        [Bindable]
        private string Host
        {
            get { return _item.Host; }
        }

        [Bindable]
        private string Date
        {
            get { return _item.LastLoginTime; }
        }

        public void Initialize(LoginHistoryData item)
        {
            _item = item;
            MakeBindReadyAndRebindAll();
        }

        public void DeleteItem()
        {
            if(OnDelete != null)
                OnDelete(_item);
        }

        public void Login()
        {
            if(OnLogin != null)
                OnLogin(_item);
        }

        public void OnEdit()
        {
            if(OnEditName != null)
                OnEditName(_item);
        }
    }
}
