using System.Collections.Generic;
using MelteLio.StrategyX.Common.Api;
using UnityEngine.Purchasing;

namespace AgeOfPhoenix.Client.System.Scripts.Analytics
{
    /// <summary>
    /// One analytics service that AnalyticsContext sends every event to. While analytics is off in a debug build,
    /// only the services whose IsDebug is true are called.
    /// </summary>
    public interface IAnalytics
    {
        bool IsDebug { get; }

        void Init();

        void SetUserId(string id);

        void LogEvent(string eventName, Dictionary<string, object> data = null);

        void LogPayment(PurchaseEventArgs eventArgs, BankOffer bankOffer, double priceInUSD);
    }
}
