/*
 * Sends each analytics event as an HTTP request whose query string carries the event name, user id
 * and the event's data pairs, and whose POST body is a JSON document of device, screen, session
 * and game-state fields. Init starts two asynchronous lookups, the advertising identifier and the
 * deferred Facebook app link. Their results land in the two private fields and are copied into
 * every later event, so events sent before those callbacks fire carry empty strings. SetUserId and
 * LogPayment both build a data dictionary and go through LogEvent, which hands the request to
 * Game.Run as a coroutine. Gender and birth year are accepted but not sent.
 */
namespace AgeOfPhoenix.Client.Assets.System.Scripts.Analytics
{
    using global::System;
    using global::System.Collections;
    using global::System.Text;

    using Client.Assets.System.Core;

    using MelteLio.StrategyX.Common.Api;

    using UnityEngine;
    using UnityEngine.Purchasing;

    using Core;

    using global::System.Collections.Generic;

    using Facebook.MiniJSON;
    using Facebook.Unity;

    using Debug = UnityEngine.Debug;

    using AgeOfPhoenix.Client.System.Scripts.Analytics;
    using AgeOfPhoenix.Client.System.Scripts.Facebook;

    public class JalmeRenAnalyticsStrategy : AgeOfPhoenix.Client.System.Scripts.Analytics.IAnalytics
    {
        /// <summary>
        /// Used as the literal start of every request URL: LogEvent appends "EventName=" straight
        /// after it, so the value must already end with the query separator.
        /// </summary>
        public static string Domain = @"https://analytics.events.example/event.php?";
        
        /// <summary>
        /// Filled by the advertising-identifier callback started in Init; it stays empty until that
        /// callback runs, or if it never does.
        /// </summary>
        private string _advertisingId = string.Empty;
        /// <summary>
        /// Set only when the deferred app link result has a non-empty URL; otherwise it stays
        /// empty.
        /// </summary>
        private string _deepLink = string.Empty;

        // =================================================================

        public bool IsDebug => true;

        // =================================================================

        public void Init()
        {
            Debug.Log(GetType().Name + ": Init");

            // A failure here is only logged, so the Facebook lookup below still runs.
            try
            {
                Application.RequestAdvertisingIdentifierAsync((id, enabled, errorMessage) =>
                {
                    _advertisingId = id;
                });
            }
            catch (Exception ex)
            {
                Debug.Log(GetType().Name + ": Init: " + ex.Message);
            }
            
            try {
                // If Facebook is not ready yet, the fetch waits for the OnInitialize event. Inside
                // that handler the fetch is wrapped so an exception is reported through
                // Catch.Error rather than thrown from the event.
                if (FBService.Instance.Initialized) {
                    FB.Mobile.FetchDeferredAppLinkData(DeepLinkCallback);
                } else {
                    FBService.Instance.OnInitialize += () => {
                        AgeOfPhoenix.Client.System.Catch.Error(() =>
                        {
                            FB.Mobile.FetchDeferredAppLinkData(DeepLinkCallback);
                        },GetType().Name + ": Init: {0}");
                    };
                }                          
            }
            catch (Exception ex)
            {
                Debug.Log(GetType().Name + ": Init: " + ex.Message);
            }         
        }           

        private void DeepLinkCallback(IAppLinkResult result) {
            Debug.Log(GetType().Name + ": DeepLinkCallback: " + result);
            // A null result, or one without a URL, leaves any earlier deep link in place.
            if (result != null && !string.IsNullOrEmpty(result.Url)){
                _deepLink = result.Url;
            }
        }

        public void SetUserId(string id)
        {
            Debug.Log(GetType().Name + ": SetUserId: " + id);
            // The id is sent as an ordinary event named E_SetUserId rather than stored; LogEvent
            // still takes the UserId parameter from Game.State.
            LogEvent(
                eventName: "E_SetUserId", 
                data: new Dictionary<string, object> { { "id", id } });
        }

        public void SetUserGender(UserGender userGender)
        {
        }

        public void SetUserBirthYear(int year)
        {
        }

        public void LogPayment(PurchaseEventArgs e, BankOffer bankOffer, double priceInUSD)
        {
            Debug.Log(GetType().Name + ": LogPayment: " + priceInUSD);
            var data = new Dictionary<string, object>();
            // The receipt key is added only when the product has one, so some payment events
            // arrive without it.
            if (e.purchasedProduct.hasReceipt)
            {
                data["receipt"] = e.purchasedProduct.receipt;
            }
            data["transactionID"] = e.purchasedProduct.transactionID;
            data["id"] = e.purchasedProduct.definition.id;
            data["storeSpecificId"] = e.purchasedProduct.definition.storeSpecificId;
            data["description"] = e.purchasedProduct.metadata.localizedDescription;
            data["title"] = e.purchasedProduct.metadata.localizedTitle;
            data["price"] = e.purchasedProduct.metadata.localizedPriceString;
            data["currencyCode"] = e.purchasedProduct.metadata.isoCurrencyCode;
            LogEvent("LogPayment", data);
        }

        public void LogEvent(string eventName, Dictionary<string, object> data = null)
        {
            // No event is sent until StartUserInfo exists, so anything logged earlier is dropped,
            // not queued.
            if (Game.State.StartUserInfo == null) return;
            var userId = Game.State.StartUserInfo.UserId.Id;
            // 500 is only the starting capacity; the builder grows for longer queries.
            var sb = new StringBuilder(Domain, 500);
            sb.AppendFormat("EventName={0}", Uri.EscapeDataString(eventName));
            sb.AppendFormat("&UserId={0}", Uri.EscapeUriString(userId.ToString()));
            if (data != null)
            {
                // Each value is turned into text with ToString, so every value in data must be
                // non-null. Keys and values are escaped as data so characters like & and = stay
                // inside one parameter.
                foreach (var pair in data)
                {
                    sb.AppendFormat("&{0}={1}", Uri.EscapeDataString(pair.Key), Uri.EscapeDataString(pair.Value.ToString()));
                }
            }
            // Adds a parameter with a random name and a random value, which gives each URL a
            // distinct query string, e.g. randomCache_4821=0.37.
            sb.AppendFormat(
                    "&{0}={1}", 
                    Uri.EscapeUriString("randomCache_" + UnityEngine.Random.Range(0, 100000)), 
                    Uri.EscapeUriString(UnityEngine.Random.value.ToString()));
            // The same data dictionary is nested under "data" in the body, so its pairs travel in
            // both the URL and the JSON. deviceTime is the local clock, while timeSourceTicks
            // comes from the game's time source.
            var json = Json.Serialize(new Dictionary<string, object>()
            {
                { "eventName", eventName },
                { "userId", userId },
                { "platform", Application.platform.ToString() },
                { "deviceModel", SystemInfo.deviceModel },
                { "deviceName", SystemInfo.deviceName },
                { "deviceType", SystemInfo.deviceType.ToString() },
                { "deviceUniqueIdentifier", SystemInfo.deviceUniqueIdentifier },
                { "operatingSystem", SystemInfo.operatingSystem },
                { "systemMemorySize", SystemInfo.systemMemorySize },
                { "graphicsDeviceID", SystemInfo.graphicsDeviceID.ToString() },
                { "graphicsDeviceName", SystemInfo.graphicsDeviceName },
                { "graphicsDeviceType", SystemInfo.graphicsDeviceType.ToString() },
                { "graphicsDeviceVendor", SystemInfo.graphicsDeviceVendor },
                { "graphicsShaderLevel", SystemInfo.graphicsShaderLevel },
                { "screenDpi", Screen.dpi },
                { "screenWidth", Screen.width },
                { "screenHeight", Screen.height },
                { "loginToken", Game.ConnectionManager.LoginToken },
                { "playerName", Game.State.PlayerName },
                { "deviceTime", DateTime.Now },
                { "timeSourceTicks", Game.TimeSource.Now.Ticks },
                { "data", data },
                { "advertisingId", _advertisingId },
                { "serverHostName", Game.ConnectionManager.ServerHostname },
                { "clientVersion", Assets.System.Core.GameLogic.SettingsHelper.BuildVersion },
                { "fbDeepLink", _deepLink }
            });
            // The request runs as a coroutine; LogEvent returns before it completes, and its
            // outcome is not checked.
            Game.Run(DoRequest(sb.ToString(), Encoding.UTF8.GetBytes(json)));
        }

        /// <summary>
        /// Disposes the WWW once the request finishes; a non-null postData makes it a POST.
        /// </summary>
        IEnumerator DoRequest(string url, byte[] postData)
        {
            using (WWW www = new WWW(url, postData))
            {
                yield return www;
            }
        }
    }
}
