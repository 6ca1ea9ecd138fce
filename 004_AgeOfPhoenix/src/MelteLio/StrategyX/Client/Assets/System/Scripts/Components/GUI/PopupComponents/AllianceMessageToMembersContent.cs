/*
 * Composes a subject and body to send to all alliance members, with a live character counter. Show
 * clears both fields and the count. SendMessageToMembers checks the subject first and then the
 * body, shows a localized OK dialog for the first empty one, and otherwise sends the message and
 * goes back.
 */
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.PopupComponents;
using I2.Loc;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.UI;

namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Components.GUI.PopupComponents
{
    public class AllianceMessageToMembersContent : PopupContent
    {
        [SerializeField] private InputField input;
        [Binding.Bindable] public string Subject { get; set; }
        [Binding.Bindable] public string Body { get; set; }

        /// <summary>
        /// Shows the current length against 500, for example "(12/500)"; this code does not enforce
        /// the limit.
        /// </summary>
        [Binding.Bindable] public string CharCounterText => $"({_charCount}/{500})";

        private int _charCount;

        protected override void Show(object data)
        {
            Subject = Body = string.Empty; 
            _charCount = 0;
            MakeBindReadyAndRebindAll();
           
            base.Show(data);
        }

        public void OnTextChanged(string str)
        {
            // The count comes from the input field's own text rather than the str argument.
            _charCount = input.text.Length;
            RaisePropertyChanged("CharCounterText");
        }

        public void SendMessageToMembers()
        {
            // Only one error is shown at a time; the body is checked only once the subject is
            // non-empty.
            if (string.IsNullOrEmpty(Subject))
            {
                UI.OpenPopup(PopupId.OkDialogPopUp, new OkContent.Data { Content = ScriptLocalization.Get("ErrorSubjectIsEmpty")} );
                
                return;
            }

            if (string.IsNullOrEmpty(Body))
            {
                UI.OpenPopup(PopupId.OkDialogPopUp, new OkContent.Data { Content = ScriptLocalization.Get("ErrorMessageIsEmpty")} );
               
                return;
            }

            var allianceMessageToMembers = new AllianceMessageToAllMembers {MessageSubject = Subject, MessageBody = Body};

            // The RPC's result is not awaited before going back.
            Rpc.SendAllianceMessage(allianceMessageToMembers);

            UI.Manager.Back(true);
        }
    }
}
