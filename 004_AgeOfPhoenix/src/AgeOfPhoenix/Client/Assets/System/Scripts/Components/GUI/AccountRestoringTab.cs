/*
 * Account-restore tab whose buttons pick a social service and pass it to the social manager's
 * StartRestoringProcess, which carries out the restore. IsLinking tells the bindings that a
 * restore is in progress, and Open resets it before opening the window.
 */
using System;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.System.Core;
using Binding;
using I2.Loc;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
    public class AccountRestoringTab : ATab
    {
        private bool _linking;
        
        public AccountRestoringTab()
        {
        }

        [Bindable]
        public bool IsLinking
        {
            get { return _linking; }
        }
        
        [Bindable]
        public bool ShowVKButton
        {
            // Always false, which keeps the VK restore button hidden.
            get { return false; }
        }

        [Bindable(ReturnType = typeof(SocialLinkKind))]
        public Enum SocialEnum
        {
            // Fixed to Google Play services, whatever the platform.
            get { return SocialLinkKind.GooglePlayService; }
        }
        
        public override void Open()
        {
            // Clearing the flag here means each opening starts with IsLinking false.
            _linking = false;
            
            OpenWindow();
        }

        void StartLinking()
        {
            _linking = true;
            RaisePropertyChanged("IsLinking");
        }

        void StopLinking()
        {
            _linking = false;
            RaisePropertyChanged("IsLinking");
        }

        public void RestoreFromSocialPlatform()
        {
            // Sets the busy flag before the service is chosen; RestoreFromFB goes straight to
            // ProcessRestoring without setting it.
            StartLinking();
            
            SocialLinkKind kind;
			
            // Android restores through Google Play services and other platforms through Game
            // Center.
            if(Application.platform == RuntimePlatform.Android)
            {
                kind = SocialLinkKind.GooglePlayService;
            }
            else
            {
                kind = SocialLinkKind.GameCenter;
            }
			
            ProcessRestoring(kind);

        }

        public void RestoreFromFB()
        {
            ProcessRestoring(SocialLinkKind.FB);
        }

        void ProcessRestoring(SocialLinkKind kind)
        {
            Game.State.SocialManager.StartRestoringProcess(kind);
        }

        void LoginResponce(bool withError)
        {
            if (withError)
            {
                StopLinking();
            }
        }

        public void RestoreFromVK()
        {
        }
    }
}
