/*
 * Toggles whether the player's alliance admits members openly or is closed. Show copies the
 * current admission type into the bound IsAllianceOpen. Save sends a change request only when that
 * value differs from the stored type; otherwise it just closes.
 */
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using Binding;
using UnityEngine.UI;
using ChangeAdmissionTypeRequest = MelteLio.StrategyX.Common.Api.ChangeAdmissionTypeRequest;

namespace AgeOfPhoenix.Client.System.Scripts.Components.GUI.PopupComponents
{
    public class AllianceAdmissionContent : PopupContent
    {

        [Bindable]
        public bool IsAllianceOpen { get; set; }

        protected override void Show(object data)
        {
            IsAllianceOpen = State.AlliancesManager.UserAllianceInfo.AdmissionType ==
                           MelteLio.StrategyX.Common.Api.AllianceAdmissionType.Open;
            MakeBindReadyAndRebindAll();
            base.Show(data);
        }

        public void Save()
        {
            var newState = this.IsAllianceOpen
                ? MelteLio.StrategyX.Common.Api.AllianceAdmissionType.Open
                : MelteLio.StrategyX.Common.Api.AllianceAdmissionType.Closed;

            if (State.AlliancesManager.UserAllianceInfo.AdmissionType != newState)
            {
                Rpc.ChangeAllianceAdmissionType(new ChangeAdmissionTypeRequest()
                {
                    AllianceType = newState
                }).Then((res) =>
                {
                    // The local alliance info is updated and the popup closed only on a successful
                    // result; otherwise the popup stays open.
                    if (res.Result)
                    {
                        State.AlliancesManager.UserAllianceInfo.AdmissionType = newState;
                        this.CloseSelf();
                    }
                });
            }
            else
            {
                this.CloseSelf();
            }
        }

        /// <summary>
        /// Closes without sending the bound value.
        /// </summary>
        public void Dismiss()
        {
            CloseSelf();
        }
    }
}
