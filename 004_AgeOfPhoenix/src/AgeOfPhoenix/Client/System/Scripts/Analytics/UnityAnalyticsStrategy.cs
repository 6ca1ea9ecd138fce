/*
 * Forwards the analytics interface to Unity Analytics. User id, birth year and gender are set
 * directly, events go out as custom events with the data dictionary unchanged, and payments become
 * transactions. Init does nothing, and IsDebug is false.
 */
namespace AgeOfPhoenix.Client.System.Scripts.Analytics
{
    using MelteLio.StrategyX.Common.Api;

    using UnityEngine.Analytics;
    using UnityEngine.Purchasing;

    public class UnityAnalyticsStrategy : IAnalytics
    {
        public bool IsDebug
        {
            get { return false; }
        }

        public void Init()
        {
        }

        public void SetUserId(string id)
        {
            Analytics.SetUserId(id);
        }

        public void SetUserBirthYear(int year)
        {
            Analytics.SetUserBirthYear(year);
        }

        public void SetUserGender(UserGender userGender)
        {
            switch (userGender)
            {
                // Maps the game's gender enum onto Unity's one to one; any other value throws.
                case UserGender.Male:
                    Analytics.SetUserGender(Gender.Male);
                    break;
                case UserGender.Female:
                    Analytics.SetUserGender(Gender.Female);
                    break;
                case UserGender.Unknown:
                    Analytics.SetUserGender(Gender.Unknown);
                    break;
                default:
                    throw new global::System.ArgumentOutOfRangeException("userGender", userGender, null);
            }
        }

        public void LogEvent(string eventName, global::System.Collections.Generic.Dictionary<string, object> data = null)
        {
            // A null data is passed straight through.
            Analytics.CustomEvent(eventName, data);
        }

        public void LogPayment(PurchaseEventArgs eventArgs, BankOffer bankOffer, double priceInUSD)
        {
            var product = eventArgs.purchasedProduct;
            // Reports the store product id with its localized price and currency. The receipt and
            // signature arguments are null, and the bank offer and USD price are not used.
            Analytics.Transaction(product.definition.id,
                    product.metadata.localizedPrice,
                    product.metadata.isoCurrencyCode,
                    null,
                    null);
        }
    }
}
