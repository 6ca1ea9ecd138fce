/*
 * Shows the chat rules and reports the player's answer through a callback. Accepting stores a
 * ChatRulesIsAccepted flag of 1 in PlayerPrefs and saves it. Both buttons close the popup and then
 * call the callback with true or false.
 */
#region

using System;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Core.Extensions;
using UnityEngine;
using AgeOfPhoenix.Client.System.Scripts;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Core.Extensions;

#endregion

namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Components.GUI.PopupComponents
{
    /// <summary>
    /// ChatRulesContent
    /// </summary>
    public class ChatRulesContent : PopupContent
    {
        public class Data
        {
            public Action<bool> _popupResult;
        }

        private Data _data;

        protected override void Show(object data)
        {
            // Without a Data object the popup stays hidden and _data keeps its previous value.
            if (data != null && data is Data)
            {
                _data = (Data) data;
                base.Show(data);
            }
        }

        public void OnAcceptClick()
        {
            PlayerPrefs.SetInt("ChatRulesIsAccepted", 1);
            PlayerPrefs.Save();
            CloseSelf();
            _data._popupResult(true);
        }

        public void OnDeclineClick()
        {
            CloseSelf();
            _data._popupResult(false);
        }

        /// <summary>
        /// Empty override: the back action does nothing, so only the two buttons close this popup.
        /// </summary>
        public override void OnBackClick()
        {
        }
    }
}
