/*
 * Account-linking tab that shows which social services are linked and runs the link flow. The flow
 * logs in to the service and checks whether that social account already belongs to another player.
 * It then either shows a conflict popup or links the account. The private _linking flag, exposed
 * as IsLinking, marks the flow as busy, and StartLinking and StopLinking raise its change notice.
 * While the tab is active, bindings refresh whenever the social manager reports changed ids.
 */
using System;
using AgeOfPhoenix.Client.Assets.System.Core;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.System.Core;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI;
using Binding;
using I2.Loc;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
    public class AccountLinkingTab : ATab
    {
        public AccountLinkingTab()
        {
        }

        [Bindable]
        public bool IsFBAccountLinked
        {
            get { return Game.State.SocialManager.IsFacebookLinked; }
        }

        [Bindable]
        public bool IsGPAccountLinked
        {
            get { return Game.State.SocialManager.IsGooglePlayLinked; }
        }

        [Bindable]
        public bool IsGCAccountLinked
        {
            get { return Game.State.SocialManager.IsGameCenterLinked; }
        }

        [Bindable]
        public bool IsVKAccountLinked
        {
            get { return Game.State.SocialManager.IsVKontakteLinked; }
        }

        [Bindable]
        public bool ShowVKButton
        {
            // Always false, so bindings keyed on it keep the VK button hidden.
            get { return false; }
        }

        [Bindable]
        public bool IsLinking
        {
            get { return _linking; }
        }

        private bool _linking;

        [Bindable(ReturnType = typeof(AgeOfPhoenix.Client.Assets.System.Core.SocialManager.SocialProvider))]
        public Enum SocialEnum
        {
            // Fixed value that does not depend on the running platform.
            get { return AgeOfPhoenix.Client.Assets.System.Core.SocialManager.SocialProvider.GooglePlay; }
        }

        protected override void ActivateCore(object data)
        {
            // Each activation starts with IsLinking false.
            _linking = false;
            
            base.ActivateCore(data);
            // The subscription is tied to Lifetime, which Deactivate terminates, so the handler
            // stops firing once the tab is deactivated.
            Game.State.SocialManager.ListenSocialIdChanged(Lifetime, OnSocialIdChanged);

            RebindAll();
        }

        private void OnSocialIdChanged(SocialIdList idList)
        {
            RebindAll();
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

        public void LinkToFB()
        {
            StartLinking();
            Game.State.SocialManager.LoginService(SocialLinkKind.FB)
                 .Then(res =>
                 {
                     // Only a successful login goes on to the ownership check; LoginResponce then
                     // clears the busy flag only when the login failed.
                     if( res == true )
                     {
                        ProcessLinking(SocialLinkKind.FB);
                     }
                     
                     LoginResponce(res);
                 });
        }

        public void UnlinkFB()
        {
            Game.State.SocialManager.UnlinkService(SocialLinkKind.FB);
            RebindAll();
        }

        public void LinkToSocialPlatforms()
        {
            SocialLinkKind kind;
			
            // Android uses Google Play services and every other platform uses Game Center.
            if(Application.platform == RuntimePlatform.Android)
            {
                kind = SocialLinkKind.GooglePlayService;
            }
            else
            {
                kind = SocialLinkKind.GameCenter;
            }
			
            Game.State.SocialManager.LoginService(kind)
                 .Then(res =>
                 {
                     ProcessLinking(kind);
                     LoginResponce(res);
                 });

            StartLinking();
        }

        void LoginResponce(bool responce)
        {
            // Only a failed login clears the busy state here; after a successful one the linking check clears it.
            if (responce == false)
            {
                StopLinking();
            }
        }

        public void UnlinkSocialPlatforms()
        {
            SocialLinkKind kind;
            
            if(Application.platform == RuntimePlatform.Android)
            {
                kind = SocialLinkKind.GooglePlayService;
            }
            else
            {
                kind = SocialLinkKind.GameCenter;
            }
			
            Game.State.SocialManager.UnlinkService(kind)
                .Then(boolAck =>
                {
                    // Bindings refresh only when the unlink is acknowledged, whereas UnlinkFB
                    // rebinds right away.
                    if (boolAck.Result == true)
                    {
                        RebindAll();
                    }
                });
        }

        void ProcessLinking(SocialLinkKind kind)
        {
            Game.State.SocialManager.ChecLinkedAccount(kind)
                .Then(response =>
                {
                    // A conflict means the social account is already linked to a user id other
                    // than the current player's; for example, an account linked to user A while
                    // playing as user B opens the popup.
                    if (response.Result.Result == true && response.LinkedUser.UserId.Equals(Game.State.StartUserInfo.UserId) == false)
                    {
                        UI.OpenPopup(PopupId.SocialLinkConflictPopup, new SocialLinkConflictContent.SocialData(response, kind));
                        // The busy flag stays set while the conflict popup is open; this branch
                        // does not clear it.
                        StartLinking();
                    }
                    else
                    {
                        // With no conflict, the service is linked, any server error is shown by
                        // its message id, and the busy flag is cleared either way.
                        Game.State.SocialManager
                             .LinkService(kind)
                             .Then(resp =>
                             {
                                 if (resp.Result == false)
                                 {
                                     UI.Manager.ShowError(resp.ErrorMessageId);
                                 }
                                 
                                 StopLinking();
                             });
                    }
                });
        }

        public void LinkToVK()
        {
        }

        public void UnlinkVK()
        {
        }
    }
}
