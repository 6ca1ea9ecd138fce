/*
 * Adapts IAnalytics calls to the AppsFlyer SDK. Init configures and starts the SDK, SetUserId sets
 * the customer user id, and events and purchases become rich events whose values are all strings.
 * IsDebug is false, so AnalyticsContext skips this strategy whenever analytics is disabled for
 * debug.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Core.GameLogic;
using AgeOfPhoenix.Client.Assets.System.Scripts.Analytics;
using MelteLio.StrategyX.Common.Api;
using UnityEngine.Purchasing;

namespace AgeOfPhoenix.Client.System.Scripts.Analytics
{
    public class AppsFlyerAnalyticsStrategy : IAnalytics
    {
        private const string DevKey = "YOUR_APPSFLYER_DEV_KEY";

        public bool IsDebug => false;

        public void Init()
        {
            // Debug logging is enabled only in development builds.
            AppsFlyer.setIsDebug(Game.IsDebug);
            AppsFlyer.setAppsFlyerKey(DevKey);
            AppsFlyer.setAppID(SettingsHelper.BundleId);
            // init runs last, after the debug flag, dev key and app id are set.
            AppsFlyer.init(DevKey);
        }

        public void SetUserId(string id)
        {
            AppsFlyer.setCustomerUserID(id);
        }

        public void SetUserGender(UserGender userGender)
        {
            
        }

        public void SetUserBirthYear(int year)
        {
            
        }

        /// <summary>
        /// Payload values are converted with ToString, so a null value throws, and
        /// AnalyticsContext.LogEvent catches and logs that per strategy. Null data sends an empty
        /// dictionary.
        /// </summary>
        public void LogEvent(string eventName, Dictionary<string, object> data = null)
        {
            Dictionary<string, string> represent = new Dictionary<string, string>();
            if (data != null)
            {
                represent = data.ToDictionary(kvp => kvp.Key, kvp => kvp.Value.ToString()); 
            }
            
            AppsFlyer.trackRichEvent(eventName, represent);   
        }

        /// <summary>
        /// Revenue goes under af_revenue in USD, while af_currency and af_price come from the
        /// store's localized product metadata.
        /// </summary>
        public void LogPayment(PurchaseEventArgs eventArgs, BankOffer bankOffer, double priceInUSD)
        {
            // priceInUSD is formatted with the invariant culture, so the decimal separator does not
            // depend on the device locale.
            Dictionary<string, string> revenueInfo = new Dictionary<string, string>
            {
                {"af_revenue", priceInUSD.ToString(CultureInfo.InvariantCulture)},
                {"af_content_id", bankOffer.OfferId.ToString()},
                {"af_currency", eventArgs.purchasedProduct.metadata.isoCurrencyCode},
                {"af_price", eventArgs.purchasedProduct.metadata.localizedPriceString}
            };

            AppsFlyer.trackRichEvent("af_purchase", revenueInfo);
        }
    }
}
