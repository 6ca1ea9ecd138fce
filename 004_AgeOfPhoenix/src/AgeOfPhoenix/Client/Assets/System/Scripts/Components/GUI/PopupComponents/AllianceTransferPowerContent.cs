/*
 * Asks the user to confirm handing alliance leadership to another member. Show fills the user
 * widget and description from Data. AppointChief runs the caller's action and closes the popup.
 */
using System;
using I2.Loc;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.PopupComponents
{
    public class AllianceTransferPowerContent : PopupContent
    {
        [SerializeField] private UserInfoWidget userInfoWidget;

        [Binding.Bindable]
        private string TextDescription => _data == null ? string.Empty : string.Format(ScriptLocalization.Al_TransferPowerPopup,
            "<color=#DFB961FF>" + _data.UserInfo.UserName + "</color>");

        private Data _data;

        protected override void Show(object data)
        {
            _data = data as Data;

            // Without Data the popup is not shown.
            if (_data == null)
                return;
            
            userInfoWidget.Init(_data.UserInfo);
            MakeBindReadyAndRebindAll();
            
            base.Show(data);
        }

        public void AppointChief()
        {
            // Any exception from the caller's action is logged and caught, so the popup still
            // closes.
            try
            {
                _data.AppointAction?.Invoke();
            }
            catch (Exception e)
            {
                Debug.LogError("Error on call action");
                Debug.LogException(e);
            }
            
            CloseSelf();
        }

        public class Data
        {
            public UserInfoCropped UserInfo;
            public Action AppointAction;
        }
    }
}
