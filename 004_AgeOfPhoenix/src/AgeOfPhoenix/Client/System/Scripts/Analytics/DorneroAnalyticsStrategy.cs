/*
 * Implements the analytics interface by sending only custom events. Each event is one GET request
 * to the event page under Domain, with the event name, the user id and each data pair as query
 * parameters. Init, the user-property setters and LogPayment are empty, and IsDebug is false.
 */
namespace AgeOfPhoenix.Client.System.Scripts.Analytics
{
    using global::System.Collections;
    using global::System.Collections.Generic;
    using global::System.Text;

    using AgeOfPhoenix.Client.Assets.System.Core;

    using MelteLio.StrategyX.Common.Api;

    using UnityEngine;
    using UnityEngine.Purchasing;

    public class DorneroAnalyticsStrategy : IAnalytics
    {
        /// <summary>
        /// Also used by DorneroAnalytics, which appends its own userinfo page. Both classes append
        /// a page name directly, so the value must end with a path separator.
        /// </summary>
        public static string Domain = @"https://backoffice.example/aop/";

        public bool IsDebug
        {
            get { return false; }
        }

        public void Init()
        {
        }

        public void SetUserId(string id)
        {
        }

        public void SetUserGender(UserGender userGender)
        {
        }

        public void SetUserBirthYear(int year)
        {
        }

        public void LogEvent(string eventName, Dictionary<string, object> data = null)
        {
            // Throws if StartUserInfo is not set yet, since nothing checks it here.
            var userId = Game.State.StartUserInfo.UserId.Id;
            var sb = new StringBuilder(Domain + "event.php?", 500);
            sb.AppendFormat("EventName={0}", global::System.Uri.EscapeDataString(eventName));
            sb.AppendFormat("&UserId={0}", global::System.Uri.EscapeUriString(userId.ToString()));
            if (data != null)
            {
                foreach (var pair in data)
                {
                    // Each value must be non-null because of ToString. Keys and values are
                    // data-escaped so an & or = inside them doesn't split parameters.
                    sb.AppendFormat("&{0}={1}", global::System.Uri.EscapeDataString(pair.Key), global::System.Uri.EscapeDataString(pair.Value.ToString()));
                }
            }
            Game.Run(DoRequest(sb.ToString()));
        }

        private static IEnumerator DoRequest(string url)
        {
            using (var www = new WWW(url))
            {
                yield return www;
            }
        }

        public void LogPayment(PurchaseEventArgs eventArgs, BankOffer bankOffer, double priceInUSD)
        {
        }
    }
}
