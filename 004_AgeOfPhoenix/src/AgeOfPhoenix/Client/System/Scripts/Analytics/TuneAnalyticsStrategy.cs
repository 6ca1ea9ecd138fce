/*
 * Forwards the analytics interface to the Tune SDK. Init sets up the SDK with the two constants
 * and measures a session at once, then again each time the game resumes from pause. It should
 * therefore run once, since a second call adds another pause handler. User properties map directly
 * to Tune setters, and events and purchases become TuneEvent objects whose items carry the data.
 */
namespace AgeOfPhoenix.Client.System.Scripts.Analytics
{
    using global::System;
    using global::System.Linq;

    using AgeOfPhoenix.Client.Assets.System.Core;

    using MelteLio.StrategyX.Common.Api;

    using TuneSDK;

    using UnityEngine;
    using UnityEngine.Purchasing;

    public class TuneAnalyticsStrategy : IAnalytics
    {
        private const string AdvertiserId = "YOUR_ADVERTISER_ID";
        private const string ConversionKey = "YOUR_CONVERSION_KEY";

        public bool IsDebug
        {
            get { return false; }
        }

        public void Init()
        {
            Tune.Init(AdvertiserId, ConversionKey);
            Tune.MeasureSession();

            // Only the resume edge, where paused is false, counts as a new session.
            Game.OnApplicationPauseEvent += paused =>
            {
                if (!paused)
                {
                    Tune.MeasureSession();
                }
            };
        }

        public void SetUserId(string id)
        {
            Tune.SetUserId(id);
        }

        public void SetUserGender(UserGender userGender)
        {
            switch (userGender)
            {
                case UserGender.Male:
                    Tune.SetGender(TuneGender.MALE);
                    break;
                case UserGender.Female:
                    Tune.SetGender(TuneGender.FEMALE);
                    break;
                case UserGender.Unknown:
                    Tune.SetGender(TuneGender.UNKNOWN);
                    break;
                default:
                    // Any value outside the three known genders throws.
                    throw new ArgumentOutOfRangeException("userGender", userGender, null);
            }
        }

        public void SetUserBirthYear(int year)
        {
            // Age comes from the current local year alone, e.g. a birth year 30 years before this
            // one gives 30, whatever the month.
            Tune.SetAge(DateTime.Now.Year - year);
        }

        public void LogEvent(string eventName, global::System.Collections.Generic.Dictionary<string, object> data = null)
        {
            var tuneEvent = new TuneEvent(eventName);
            if (data != null)
            {
                // Each data pair becomes one item named by its key, with the value's text in
                // attribute1, so values must be non-null.
                tuneEvent.eventItems = data
                    .Select(keyValue => new TuneItem(keyValue.Key) { attribute1 = keyValue.Value.ToString() })
                    .ToArray();
            }
            Tune.MeasureEvent(tuneEvent);
        }
        
        public void LogPayment(PurchaseEventArgs eventArgs, BankOffer bankOffer, double priceInUSD)
        {
            var tuneEvent = new TuneEvent("purchase");
            // Items come from the bank offer rather than the store product: one item per offer
            // entry, named by CroppedId, with its count in attribute1.
            tuneEvent.eventItems = bankOffer.Items.Items
                .Select(keyValue => new TuneItem(keyValue.CroppedId) { attribute1 = keyValue.Count.ToString() })
                .ToArray();
            // Revenue is the store's localized price, in the currency given by currencyCode;
            // priceInUSD is not used.
            tuneEvent.revenue = Convert.ToDouble(eventArgs.purchasedProduct.metadata.localizedPrice);
            tuneEvent.currencyCode = eventArgs.purchasedProduct.metadata.isoCurrencyCode;
            Tune.MeasureEvent(tuneEvent);
        }
    }
}
