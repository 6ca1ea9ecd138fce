/*
 * Account settings menu tab that shows a localized sync hint naming Google Play. Its buttons open
 * the account-linking and account-restoring tabs.
 */
using System;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.System.Core;
using Binding;
using I2.Loc;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;


namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
    public class AccountMenuTab : ATab
    {
        public AccountMenuTab()
        {
        }

        [Bindable]
        private string TitleDescription
        {
            get
            {
                // The localized hint is used as a format string, with the service name filling
                // {0}.
                return String.Format(ScriptLocalization.AccountSyncHint_1, "Google Play");
            }
        }

        public override void Open()
        {
            OpenWindow();
        }

        protected override void ActivateCore(object data)
        {
            // Only rebinds and does not call the base ActivateCore.
            MakeBindReadyAndRebindAll();
        }
        
        public void OpenLinkAccountMenu()
        {
            // Looks up the tab registered under the AccountLinking window id and opens it through
            // that tab's own window.
            UI.GetTab<AccountLinkingTab>(WindowId.AccountLinking).Open();
        }
        
        public void OpenRestoreAccountMenu()
        {
            UI.GetTab<AccountRestoringTab>(WindowId.AccountRestore).Open();
        }
    }
}
