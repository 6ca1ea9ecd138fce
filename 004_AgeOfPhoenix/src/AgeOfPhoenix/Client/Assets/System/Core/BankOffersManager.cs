/*
 * Keeps the latest bank offers pushed in through BankOffersChanged, logs each special offer id to
 * analytics, and forwards the offers to listeners registered with ListenBankOffersChanged while
 * both this manager's lifetime and the listener's own lifetime are alive. On construction it waits
 * for IAP initialization and then tries to open the bundle detail tab: at once in the City state,
 * otherwise on the chest manager's next daily bonus change. That wiring is tied to
 * _firstOpenLifetime, which is terminated after the first attempt. Offer refreshes go through an
 * RPC whose failed acknowledgement shows an error, and purchase logging parses a numeric price out
 * of the offer's price tier.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.State;
using AgeOfPhoenix.Client.System;
using AgeOfPhoenix.Client.System.Scripts.Analytics;
using MelteLio.StrategyX.Client.Api;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;
using UnityEngine.Purchasing;
using UnityTools.Threading;
using Void = MelteLio.StrategyX.Common.Api.Void;

namespace AgeOfPhoenix.Client.Assets.System.Core
{
    public class BankOffersManager
    {
        private readonly Lifetime _lifetime;

        public bool IsOffersRefreshEnabled { get; set; }
        
        private BankOffers _currentOffers;

        /// <summary>
        /// Child of the manager lifetime that owns the IAP-initialized and daily-bonus
        /// subscriptions; ending it stops any later bundle-detail opening.
        /// </summary>
        private readonly LifetimeDefinition _firstOpenLifetime;
        public BankOffersManager(Lifetime lifetime)
        {
            _lifetime = lifetime;
            _firstOpenLifetime = Lifetimes.Define(lifetime);
            AgeOfPhoenix.Client.System.Scripts.IAP.IAPService.Instance
                .ListenPurchaseInitialized(_firstOpenLifetime.Lifetime, CheckGameState);
        }

        private readonly List<Action<BankOffers>> _offersChangedListeners = new List<Action<BankOffers>>();

        public void BankOffersChanged(BankOffers offers)
        {
            _currentOffers = offers;
            if (offers.SpecialOfferId != null)
            {
                AnalyticsContext.LogSpecialOfferEvent(offers.SpecialOfferId);
            }

            if (offers.SpecialOffersV2 != null)
            {
                offers.SpecialOffersV2.ForEach(data =>
                {
                    AnalyticsContext.LogSpecialOfferEvent(data.SpecialOfferId);
                });
            }
            
            // Iterates a snapshot so a listener whose lifetime ends during a callback can leave
            // the list without breaking the loop; Catch.Error keeps one throwing listener from
            // stopping the rest.
            foreach (var listener in _offersChangedListeners.ToArray())
            {
                var l = listener;
                Catch.Error(() => l(offers), "Exception while firing event BankOffersManager->BankOffersChanged: {0}");
            }
        }

        public void UpdateAllOffers()
        {
            Game.Rpc.UpdateOffers(Void.Instance)
                .Then(
                    ack =>
                    {
                        // A successful acknowledgement does nothing here; only a failed one shows
                        // its error message id.
                        if (!ack.Result)
                            Game.UI.Manager.ShowError(ack.ErrorMessageId);
                    }
                );
        }

        private void CheckGameState()
        {
            // Show bundle detail only 1 time on game open except City global state
            // The pop-up does not wait for the main tutorial to load, but only for the IAP initialization

            if (Game.Manager.CurrentState != GameState.City)
            {
                Game.State.ChestManager.ListenDailyBonusChange(_firstOpenLifetime.Lifetime, OpenBundleDetailTab);
            }
            else
            {
                OpenBundleDetailTab();
            }
        }

        private void OpenBundleDetailTab()
        {
            // tutorial and chest pop-ups have priority over the bundle details
            if (!Game.TutorialManager.TutorialInProgress && !Game.State.ChestManager.CanCheckInToday)
            {
                // Uses the offers stored by the last BankOffersChanged and opens the tab only with
                // the single SpecialOffer, not with SpecialOffersV2 entries.
                var specialOffers = _currentOffers.SpecialOffer;
                if (specialOffers != null)
                {
                    Game.UI.GetTab<BundleDetailTab>(WindowId.BundleDetail).Open(specialOffers);
                }
            }

            // Termination is deferred to a later dispatcher tick and runs whether or not the tab
            // opened, so later daily-bonus changes no longer call this method.
            UnityDispatcher.Instance.DispatchLater(_firstOpenLifetime.Terminate);
        }

        public void UpdateOffers()
        {
            Game.Rpc.UpdateOffers(Void.Instance)
                .Then(
                    ack =>
                    {
                        if (!ack.Result)
                            Game.UI.Manager.ShowError(ack.ErrorMessageId);
                    }
                );
        }

        public List<BankOffer> GetCurrentOffers()
        {
            return _currentOffers.Offers;
        }

        public List<BankOffer> GetSpecialOffers()
        {
            var result = new List<BankOffer>();
            try
            {
                // SpecialOffersV2 wins whenever it is non-null, even when empty (giving an empty
                // result); the single SpecialOffer is used only when the V2 list is null. Any
                // exception is logged and the items collected so far are returned.
                if (_currentOffers.SpecialOffersV2 != null)
                {
                    _currentOffers.SpecialOffersV2.ForEach(data => { result.Add(data.SpecialOffer); });
                }
                else if (_currentOffers.SpecialOffer != null)
                {
                    result.Add(_currentOffers.SpecialOffer);
                }
            }
            catch (Exception e)
            {
                UnityEngine.Debug.LogException(e);
            }

            return result;
        }

        public void ListenBankOffersChanged(Lifetime lifetime, Action<BankOffers> action)
        {
            // The intersection ends when either lifetime ends, which removes the listener from the
            // list.
            var connectionLifetime = Lifetimes.CreateIntersection(_lifetime, lifetime).Lifetime;
            LifetimeUtls.Add(_offersChangedListeners, connectionLifetime, action);
        }

        public void LogIAPSuccessToAnalytics(PurchaseEventArgs e, BankOffer offer)
        {
            double price = 0;
            try
            {
                // Only digits, '.' and ',' are kept before parsing, so a tier string such as
                // "Tier9.99" becomes "9.99"; the parse uses the current culture, and if it throws,
                // price stays 0.
                var digit = offer.PriceTier.ToString();
                price = double.Parse(
                    new string(
                        digit.Where(c => char.IsDigit(c) || c == '.' || c == ',')
                            .ToArray()), global::System.Globalization.NumberStyles.Any
                );
            }
            catch (Exception ex)
            {
                UnityEngine.Debug.LogException(ex);
            }
            finally
            {
                // Inside finally so both analytics events are sent even when price parsing fails,
                // in which case they carry a price of 0.
                AnalyticsContext.LogIAPPurchaseSuccessEvent(
                    e.purchasedProduct.transactionID,
                    e.purchasedProduct.metadata.localizedPriceString,
                    offer.BundleType2,
                    offer.Items.Items,
                    offer.Multiplier,
                    price);
                AnalyticsContext.LogPayment(e, offer, price);
            }
        }
    }
}
