/*
 * Adapts IAnalytics calls to a myTracker tracker created in Init. SetUserId sets the user id and
 * then calls InitTracker, so the id is in place before the tracker is initialized. Every call
 * returns early while Init has not created a tracker. IsDebug is false, so AnalyticsContext skips
 * this strategy when analytics is disabled for debug.
 */
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Scripts.Analytics;
using MailRu;
using MelteLio.StrategyX.Common.Api;
using UnityEngine.Purchasing;

namespace AgeOfPhoenix.Client.System.Scripts.Analytics
{
    public class MyTrackerAnalyticsStrategy : IAnalytics
    {
        public const string APP_ID = "YOUR_MYTRACKER_APP_ID";

        private IMyTracker _tracker;

        public bool IsDebug => false;

        public void Init()
        {
            _tracker = MyTracker.CreateTracker(APP_ID, false);
        }

        public void SetUserId(string id)
        {
            // Guards against calls made before Init has created the tracker.
            if (_tracker == null)
            {
                return;
            }

            _tracker.SetUserId(id);
            _tracker.InitTracker(30);
        }

        public void SetUserGender(UserGender userGender)
        {
            
        }

        public void SetUserBirthYear(int year)
        {
            
        }

        public void LogEvent(string eventName, Dictionary<string, object> data)
        {
            if (_tracker == null)
            {
                return;
            }

            // Values are sent as strings via ToString; when there is no data, the parameterless
            // TrackEvent overload is used.
            if (data != null)
            {
                Dictionary<string, string> profileProperties = new Dictionary<string, string>();
                profileProperties = data.ToDictionary(kvp => kvp.Key, kvp => kvp.Value.ToString());
                _tracker.TrackEvent(eventName, profileProperties);
            }
            else
            {
                _tracker.TrackEvent(eventName);
            }
        }

        public void LogPayment(PurchaseEventArgs eventArgs, BankOffer bankOffer, double priceInUSD)
        {
            if (_tracker == null)
            {
                return;
            }
            
            // Passes the store product and the USD price; bankOffer is not used by this strategy.
            _tracker.TrackPurchaseEvent(eventArgs.purchasedProduct, priceInUSD);
        }
    }
}
