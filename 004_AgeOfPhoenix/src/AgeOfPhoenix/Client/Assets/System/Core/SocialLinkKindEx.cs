/*
 * Extension methods that map a SocialLinkKind to and from the short prefixes used in social id
 * strings, pick the singleton provider service for a kind, build its account icon sprite, and send
 * login and logout requests on to the game's SocialManager. Prefix matching and provider lookup
 * are the two halves SocialManager uses to go from a stored social id to a provider.
 */
using System;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityTools.Threading;
using AgeOfPhoenix.Client.System.Core.Extensions;

namespace AgeOfPhoenix.Client.Assets.System.Core {
    public static class SocialLinkKindEx {
        /// <summary>
        /// Kinds not listed here get an empty prefix. Three kinds use two-letter prefixes with no
        /// separator; the others end in an underscore.
        /// </summary>
        public static string GetSocialPrefix(this SocialLinkKind kind) {
            switch (kind) {
                case SocialLinkKind.FB:
                    return "fb";
                case SocialLinkKind.GameCenter:
                    return "gc";
                case SocialLinkKind.GooglePlayService:
                    return "gp";
                case SocialLinkKind.Vk:
                    return "vkwebgl_";
                case SocialLinkKind.Ok:
                    return "ok_";
                case SocialLinkKind.MailRu:
                    return "mrg_";
                case SocialLinkKind.SocialLinkKindMailWebGl:
                    return "mrgwebgl_";
                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// Tests use a substring match anywhere in the id, in this order, and the first hit wins;
        /// an id such as "fb123gp" maps to FB, not GooglePlay. Ids that match no prefix give null.
        /// </summary>
        public static SocialLinkKind? GetSocialLinkKind(this string socialId) {
            if (socialId.Contains("fb"))
                return SocialLinkKind.FB;
            if (socialId.Contains("gc"))
                return SocialLinkKind.GameCenter;
            if (socialId.Contains("gp"))
                return SocialLinkKind.GooglePlayService;
            if (socialId.Contains("vkwebgl_"))
                return SocialLinkKind.Vk;
            if (socialId.Contains("ok_"))
                return SocialLinkKind.Ok;
            if (socialId.Contains("mrg_"))
                return SocialLinkKind.MailRu;
            if (socialId.Contains("mrgwebgl_"))
                return SocialLinkKind.SocialLinkKindMailWebGl;

            return null;
        }


        /// <summary>
        /// Retrieves social provider
        /// </summary>
        public static ISocialProvider GetSocialProvider(this SocialLinkKind kind) {
            // Casting to the nullable type sends the call to the overload below, so both overloads
            // share one switch.
            return ((SocialLinkKind?) kind).GetSocialProvider();
        }


        /// <summary>
        /// Retrieves social provider
        /// </summary>
        public static ISocialProvider GetSocialProvider(this SocialLinkKind? kind) {
            if (!kind.HasValue)
                return null;
            
            // Only FB, GameCenter and GooglePlayService have a provider; Vk, Ok, MailRu and the
            // Mail WebGL kind fall through and give null, like a missing kind.
            switch (kind.Value) {
                case SocialLinkKind.FB:
                    return AgeOfPhoenix.Client.System.Scripts.Facebook.FBService.Instance;
                case SocialLinkKind.GameCenter:
                    return AgeOfPhoenix.Client.System.Scripts.GameCenter.GameCenterService.Instance;
                case SocialLinkKind.GooglePlayService:
                    return AgeOfPhoenix.Client.System.Scripts.GooglePlay.GooglePlayService.Instance;
            }

            return null;
        }

        public static AsyncSprite GetIcon(this SocialLinkKind kind) {
            // For example, a kind named GooglePlayService gives
            // "account_GooglePlayService" before the underscore conversion.
            string spriteName = ("account_" + kind.ToString()).ToUnderscore();
            // The sprite is fetched by name through the game's resource provider and comes back as
            // an AsyncSprite.
            return Game.ResourceProvider.GetSprite(spriteName);
        }

        /// <summary>
        /// Both helpers go to SocialManager on Game.State, so calling them needs the game state set
        /// up.
        /// </summary>
        public static UnityTask<bool> LoginService(this SocialLinkKind kind) {
            return Game.State.SocialManager.LoginService(kind);
        }
        public static UnityTask<bool> LogoutService(this SocialLinkKind kind) {
            return Game.State.SocialManager.LogoutService(kind);
        }
    }
}
