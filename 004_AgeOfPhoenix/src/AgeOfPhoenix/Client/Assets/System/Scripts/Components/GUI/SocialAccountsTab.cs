/*
 * Shows a tab listing the player's linked social accounts together with placeholder rows for other
 * services. On activation it fills a user widget from game state, listens for social id changes
 * for the tab's lifetime, and requests the linked accounts. Each reply replaces the list, appends
 * placeholders chosen by platform and rebinds. The item-setup callback hands each collection entry
 * to a SocialServiceItemWidget.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.Assets.System.Core;
using Binding;
using MelteLio.StrategyX.Client.Api;
using MelteLio.StrategyX.Common.Api;
using I2.Loc;
using UnityEngine;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;
using System.Runtime.CompilerServices;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
    public class SocialAccountsTab : ATab
    {
        [SerializeField]
        private LinkedUserWidget _userWidget;

        /// <summary>
        /// Replaced by the server list on each reply, then extended with placeholder entries that
        /// carry only a SocialLinkKindId.
        /// </summary>
        private List<SocialLinkInfo> _accountsList = new List<SocialLinkInfo>();

        #region bind

        [Bindable(ReturnType = typeof(SocialLinkKind))]
        Enum SocialKind
        {
            get
            {
                // The platform link that CanLinkPlayCenter and SetSocialAccounts offer: Google Play
                // on Android, Game Center elsewhere, as AccountLinkingTab picks.
                return Application.platform == RuntimePlatform.Android
                    ? SocialLinkKind.GooglePlayService
                    : SocialLinkKind.GameCenter;
            }
        }

        [Bindable]
        Collection SocialCollection
        {
            get
            {
                return new Collection(_accountsList);
            }
        }

        [Bindable]
        bool NoData
        {
            get
            {
                return _accountsList.Count == 0;
            }
        }
        #endregion

        private bool CanLinkFacebook()
        {
            var fb = GetLinkInfo(SocialLinkKind.FB);
            // True on any platform except WebGL, and only while the list has no FB entry.
            return Application.platform != RuntimePlatform.WebGLPlayer && fb == null;
        }

        private bool CanLinkPlayCenter()
        {
            // SocialKind yields only GooglePlayService or GameCenter, so one of the first two
            // cases applies: true when that service has no entry yet.
            switch ((SocialLinkKind)SocialKind)
            {
                case SocialLinkKind.GooglePlayService:
                case SocialLinkKind.GameCenter:
                    var playGames = GetLinkInfo((SocialLinkKind)SocialKind);
                    return playGames == null;
                default:
                    return false;
            }            
        }

        private SocialLinkInfo GetLinkInfo(SocialLinkKind kind)
        {
            // Returns the first entry whose SocialLinkKindId equals the kind's number, or null
            // when none matches.
            return _accountsList.Where(info => info.SocialLinkKindId == (int)kind).FirstOrDefault();
        }

        protected override void ActivateCore(object data)
        {
            // The user values are read once per activation.
            var user = new LinkedUser()
            {
                Name = Game.State.StartUserInfo.UserName,
                CitadelLevel = Game.State.City.GetEffectiveLevelOfBuilding(BuildingType.Citadel),
                Influence = (long)Game.State.Inventory.Influence.Count,
                Kingdom = Game.State.MapManager.Context.CurrentKingdomId,
                UserId = Game.State.StartUserInfo.UserId
            };
            _userWidget.Init(user);

            // The listener is tied to Lifetime and passes the changed id list to UpdateTab, which
            // ignores it.
            Game.State.SocialManager.ListenSocialIdChanged(Lifetime, UpdateTab);

            UpdateTab();
        }

        /// <summary>
        /// The optional parameter lets this method serve both as the change listener and as a
        /// direct call.
        /// </summary>
        private void UpdateTab(SocialIdList idList = null)
        {
            // The request completes later: RebindAll below runs first with the previous list, and
            // SetSocialAccounts rebinds again when the reply arrives.
            Game.State.SocialManager.GetLinkedSocialAccounts().Then(SetSocialAccounts);
            RebindAll();
        }


        private void SetSocialAccounts(LinkedSocialAccounts accounts)        
        {            
            // Keeps the reply's own list object, so the entries added below go into that same
            // list.
            _accountsList = accounts.SocialAccsList;
                               
            if (Application.platform == RuntimePlatform.WebGLPlayer)
            {               
                var socialAccount = new SocialLinkInfo();

                // Maps the network the WebGL page was opened from to a link kind, so that network
                // gets a row even when the server list has none.
                switch (JalmeRen.WebGL.IFrameParameters.SocialId)
                {
                    case JalmeRen.WebGL.SocialId.Vk:
                        socialAccount.SocialLinkKindId = (int)SocialLinkKind.Vk;
                        break;
                    case JalmeRen.WebGL.SocialId.Fb:
                        socialAccount.SocialLinkKindId = (int)SocialLinkKind.FB;
                        break;
                    case JalmeRen.WebGL.SocialId.Ok:
                        socialAccount.SocialLinkKindId = (int)SocialLinkKind.Ok;
                        break;
                    case JalmeRen.WebGL.SocialId.MRGC:
                        socialAccount.SocialLinkKindId = (int)SocialLinkKind.MailRu;
                        break;
                    default:
                        // Any other network adds no entry and returns here after the rebind.
                        MakeBindReadyAndRebindAll();
                        return;
                }

                var curentSocialInfo = GetLinkInfo((SocialLinkKind)socialAccount.SocialLinkKindId);
                // Adds the row only when the server list has no entry of that kind, which avoids a
                // duplicate.
                if (curentSocialInfo == null)
                {
                    _accountsList.Add(socialAccount);
                }
            }
            else
            {
                if (CanLinkFacebook())
                {
                    var fb = new SocialLinkInfo { SocialLinkKindId = (int)SocialLinkKind.FB };
                    _accountsList.Add(fb);
                }

                // For example, on Android with only Facebook linked, no FB placeholder is added
                // but a GooglePlayService one is.
                if (CanLinkPlayCenter())
                {
                    var linkService = new SocialLinkInfo { SocialLinkKindId = Convert.ToInt32(((SocialLinkKind)SocialKind)) };
                    _accountsList.Add(linkService);
                }
            }

            // Marks the bindings ready and rebinds, so the collection and NoData reflect the final
            // list.
            MakeBindReadyAndRebindAll();
        }

       
        public void SetupSocialCollection(GameObject obj, object data, bool isNew)
        {
            // Entry data arrives as object; a value that is not a SocialLinkInfo reaches Init as
            // null.
            var item = obj.GetComponent<SocialServiceItemWidget>();                       
			item.Init(data as SocialLinkInfo);            
        }
    }
}
