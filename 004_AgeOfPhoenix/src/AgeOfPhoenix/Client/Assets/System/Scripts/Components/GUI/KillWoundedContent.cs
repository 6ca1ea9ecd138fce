/*
 * Confirmation popup for one Troop of wounded units. Show accepts only a Troop, and the bindable
 * properties render that troop's unit icon, a localized sentence with its amount, and a confirm
 * text. Yes sends that troop to the server in a kill request. The popup closes on a successful
 * reply or on No; on a failed reply it stays open and shows the server's error.
 */
using System.Collections.Generic;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Core;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;
using I2.Loc;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
    public class KillWoundedContent : PopupContent
    {
        private Troop _currentTroop;

        [Binding.Bindable]
        private AsyncSprite WarriorIcon
        {
            get { return IconPreloader.LoadIcon(_currentTroop.CombatUnitType); }
        }

        [Binding.BindableDesc("<size=60><b>{0} Warriors</b></size> can be send to Resurrect building")]
        [Binding.Bindable]
        private string WarriorsDescription
        {
            // The amount is formatted by ToCommaString and placed into slot {0} of the localized
            // text.
            get { return string.Format(ScriptLocalization.KillWoundedContentText, _currentTroop.Amount.ToCommaString()); }
        }

        [Binding.Bindable]
        private string TextDescription
        {
            get { return ScriptLocalization.KillWoundedContentConfirm; }
        }

        protected override void Show(object data)
        {
            // Data that is not a Troop is ignored: the popup is not shown and _currentTroop keeps
            // its previous value.
            if (data is Troop)
            {
                _currentTroop = (Troop)data;
                base.Show(data);
            }
        }

        public void OnYesClick()
        {
            var req = new MultipleTroopsRequest();
            // The request carries a one-element list holding only the current troop.
            req.Troops = new List<Troop>() {_currentTroop};
            // The reply is handled asynchronously, so CloseSelf runs only after the server
            // confirms the request.
            Assets.System.Core.Game.Rpc.KillWoundedUnits(req).Then(serverAnswer =>
            {
                if (!serverAnswer.Result)
                {
                    Assets.System.Core.Game.UI.Manager.ShowError(serverAnswer.ErrorMessageId);
                }
                else
                {
                    CloseSelf();
                }
            });
        }

        public void OnNoClick()
        {
            CloseSelf();
        }
    }
}
