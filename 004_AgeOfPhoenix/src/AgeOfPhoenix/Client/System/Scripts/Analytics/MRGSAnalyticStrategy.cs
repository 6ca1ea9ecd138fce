/*
 * Forwards user registration and purchase tracking to the MRGService singleton. IsDebug is true,
 * so this strategy keeps receiving calls when AnalyticsContext has analytics disabled for debug.
 */
using System.Collections.Generic;
using AgeOfPhoenix.Client.Assets.System.Scripts.Analytics;
using MelteLio.StrategyX.Client.Assets.MRGService;
using MelteLio.StrategyX.Common.Api;
using UnityEngine.Purchasing;

namespace AgeOfPhoenix.Client.System.Scripts.Analytics
{
    public class MRGSAnalyticStrategy : IAnalytics
    {
        private MRGService _service;
        
        public bool IsDebug => true;

        public void Init()
        {
            // _service is set only here, so SetUserId and LogPayment need Init to have run first.
            _service = MRGService.Instance;
        }

        public void SetUserId(string id)
        {
            _service.RegisterUser(id);
        }

        public void LogEvent(string eventName, Dictionary<string, object> data)
        {
            
        }

        public void LogPayment(PurchaseEventArgs eventArgs, BankOffer bankOffer, double priceInUSD)
        {
            _service.TrackPurchase(eventArgs, bankOffer, priceInUSD);
        }
    }
}
