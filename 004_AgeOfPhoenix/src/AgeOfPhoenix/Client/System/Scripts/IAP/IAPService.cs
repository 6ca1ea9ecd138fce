/*
 * Runs in-app purchases through Unity IAP using a singleton that is created on first use, kept
 * across scene loads and also acts as the store listener. Init registers one consumable product
 * per entry of GDConsts.ProductsByPrice. Once OnInitialized stores the controller, the metadata
 * and purchase methods become usable, and listeners added through ListenPurchaseInitialized are
 * called. A purchase first stores the caller's success and fail callbacks and takes a pause
 * cookie. The store then calls ProcessPurchase, which pulls the purchase token out of the receipt
 * and sends it to the server while the transaction is kept pending, and OnProductValidated either
 * confirms it or reports failure through the stored callbacks.
 */
using System;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Scripts.Analytics;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts.Analytics;
using AgeOfPhoenix.Client.System.Scripts.Facebook;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.GD;
using UnityEngine;
using UnityEngine.Purchasing;
using System.Collections.Generic;
using StoreKind = MelteLio.StrategyX.Common.Api.StoreKind;

namespace AgeOfPhoenix.Client.System.Scripts.IAP
{
    public class IAPService : MonoBehaviour, IStoreListener
    {
        private static IAPService _instance;

        /// <summary>
        /// Set only in OnInitialized. Until then, GetProductMetadata and PurchaseProduct have no
        /// controller to read.
        /// </summary>
        private IStoreController _controller;
        private IExtensionProvider _extensions;
        /// <summary>
        /// Callbacks of the most recent Purchase call. Each purchase replaces them and nothing
        /// clears them afterwards, so any later delivery from the store reaches them too.
        /// </summary>
        private Action<PurchaseEventArgs> _successAction;
        private Action<Product, PurchaseFailureReason> _failAction;
        /// <summary>
        /// Cookie from Root.DoNotReloadOnAppPauseCookie, taken when a purchase starts and released
        /// in ProcessPurchase or OnPurchaseFailed.
        /// </summary>
        private IDisposable _purchasingCookie;
        /// <summary>
        /// Sent as Store in every validation request; no code in this class changes it.
        /// </summary>
        private StoreKind _currentStore = StoreKind.GooglePlayStore;
        private readonly List<Action> _purchaseInitializedListeners = new List<Action>();

        /// <summary>
        /// Private, so instances come only from Instance, which adds the component to a new
        /// GameObject.
        /// </summary>
        private IAPService()
        {
        }

        public static IAPService Instance
        {
            get
            {
                if (_instance != null)
                {
                    return _instance;
                }
                // Creates the component on its own GameObject and keeps that object across scene
                // loads.
                _instance = (new GameObject("IAPService", typeof(IAPService))).GetComponent<IAPService>();
                DontDestroyOnLoad(_instance.gameObject);
                return _instance;
            }
        }

        /// <summary>
        /// Asks the store for the product of every price tier; the store answers in OnInitialized
        /// or OnInitializeFailed.
        /// </summary>
        public void Init()
        {
            var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
            foreach (var productId in GDConsts.ProductsByPrice.Values)
            {
                builder.AddProduct(productId, ProductType.Consumable);
            }
            UnityPurchasing.Initialize(this, builder);
        }

        public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
        {
            Debug.Log("IAP service successfully initialized!");
            _controller = controller;
            _extensions = extensions;

            Debug.Log("Available items:");
            // Lists only the products the store marks as available; unavailable ones are left out
            // of the log.
            foreach (var item in controller.products.all)
            {
                if (item.availableToPurchase)
                {
                    Debug.Log(string.Join(" - ", new[]
                    {
                            item.definition.id,
                            item.definition.storeSpecificId,
                            item.metadata.localizedTitle,
                            item.metadata.localizedDescription,
                            item.metadata.isoCurrencyCode,
                            item.metadata.localizedPriceString,
                        }));
                }
            }
            // Listeners are called only here, so a listener added after this point is not called
            // for this initialization.
            NotifyPurchaseInitialized();
        }

        public void ListenPurchaseInitialized(Lifetime lifetime, Action action)
        {
            // The registration is tied to the intersection of the game's lifetime and the caller's
            // lifetime, not to the caller's lifetime alone.
            Lifetime lifeTimeIntersection = Lifetimes.CreateIntersection(Game.Lifetime, lifetime).Lifetime;
            _purchaseInitializedListeners.Add(lifeTimeIntersection, action);
        }

        private void NotifyPurchaseInitialized()
        {
            foreach (Action listener in _purchaseInitializedListeners)
            {
                // A local copy is captured by the closure so each wrapped call runs its own
                // listener. Each call goes through Catch.Error with the message format below.
                var listener1 = listener;
                Catch.Error(() =>
                {
                    listener1();
                }, "Exception while firing event IAPService->NotifyPurchaseInitialized: {0}");
            }
        }

        public void OnInitializeFailed(InitializationFailureReason error)
        {
            Debug.Log("IAP service failed to initialize!");
            // Only logs the reason. The controller stays unset and no listener is notified, so
            // purchases remain unavailable.
            switch (error)
            {
                case InitializationFailureReason.AppNotKnown:
                    Debug.LogError("Is your App correctly uploaded on the relevant publisher console?");
                    break;
                case InitializationFailureReason.PurchasingUnavailable:
                    Debug.Log("Billing disabled!");
                    break;
                case InitializationFailureReason.NoProductsAvailable:
                    Debug.Log("No products available for purchase!");
                    break;
            }
        }

        /// <summary>
        /// Outer Unity IAP receipt. Its Payload string holds store-specific JSON, which is parsed
        /// again in ProcessPurchase.
        /// </summary>
        [Serializable]
        private class FullReceipt
        {
            public string Store;
            public string TransactionID;
            public string Payload;
        }

        [Serializable]
        public class PayloadJson
        {
            public string json;
        }

        [Serializable]
        public class Payload
        {
            public string json;
            public string packageName;
            public string productId;
            public long purchaseTime;
            public int purchaseState;
            public string developerPayload;
            public string purchaseToken;
        }

        public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e)
        {
            if (_purchasingCookie != null)
            {
                _purchasingCookie.Dispose();
                _purchasingCookie = null;
            }

            Debug.Log("Full receipt: " + e.purchasedProduct.receipt);
            // The token sits three JSON levels deep: the receipt's Payload is a JSON string whose
            // json field is itself a JSON string. For example, a Payload of
            // {"json":"{\"purchaseToken\":\"abc\"}"} yields the token abc.
            var fullReceiptJson = JsonUtility.FromJson<FullReceipt>(e.purchasedProduct.receipt);           
            var payloadJson = JsonUtility.FromJson<PayloadJson>(fullReceiptJson.Payload);
            var payload = JsonUtility.FromJson<Payload>(payloadJson.json);
            // When the innermost parse yields null, an empty token is sent for validation anyway.
            var purchaseToken = payload != null ? payload.purchaseToken : string.Empty;
            // The server validates the store-specific id, not the internal definition id.
            var productId = e.purchasedProduct.definition.storeSpecificId;
            Debug.Log("ProductId: " + e.purchasedProduct.definition.id);
            Debug.Log("PurchaseToken:" + purchaseToken);

            var validationRequest = new PurchaseValidationRequest()
            {
                ProductId = productId,
                PurchaseTicket = purchaseToken,
                Store = _currentStore
            };
            
            Rpc.ValidateCapturedProduct(validationRequest).Then(r => OnProductValidated(r, e));            

            // Pending keeps the transaction open in Unity IAP until ConfirmPendingPurchase is
            // called, and OnProductValidated decides whether that happens. A purchase left
            // unconfirmed is delivered to ProcessPurchase again on a later initialization.
            return PurchaseProcessingResult.Pending;
        }

        private void OnProductValidated(BoolAck validation, PurchaseEventArgs e)
        {
            // On success, confirms the purchase with the store, then runs the success callback,
            // the analytics event and the Facebook purchase log, in that order.
            if (validation.Result)
            {
                Debug.Log(string.Format("Validation succeeded. Purchased product: {0}",
                    e.purchasedProduct.definition.id));
                _controller.ConfirmPendingPurchase(e.purchasedProduct);
                _successAction?.Invoke(e);
                
                if (validation.Result)
                {
                    AnalyticsContext.LogIAPValidationSuccessEvent(e.purchasedProduct.definition.storeSpecificId);
                    FBService.Instance.LogPurchase(e);
                }
            }
            else if (validation.ErrorMessageId == ErrorMessageId.ProductAlreadyConsumed || 
                validation.ErrorMessageId == ErrorMessageId.ProductAlreadyConsumed)
            {
                // A product the server reports as already consumed is confirmed so the store stops
                // holding it, but the caller still receives a failure marked SignatureInvalid.
                _controller.ConfirmPendingPurchase(e.purchasedProduct);
                Debug.LogError(string.Format("Validation failed but consumed. Error message id: {0}",
                    validation.ErrorMessageId));
                _failAction?.Invoke(e.purchasedProduct, PurchaseFailureReason.SignatureInvalid);
            }
            else
            {
                // Any other failure leaves the purchase pending and reports PaymentDeclined.
                Debug.LogError(string.Format("Validation failed. Error message id: {0}", validation.ErrorMessageId));
                _failAction?.Invoke(e.purchasedProduct, PurchaseFailureReason.PaymentDeclined);
            }
        }

        public void OnPurchaseFailed(Product i, PurchaseFailureReason p)
        {
            // Releases the cookie taken in Purchase before passing the store's reason to the
            // stored fail callback, if one is set.
            if (_purchasingCookie != null)
            {
                _purchasingCookie.Dispose();
                _purchasingCookie = null;
            }

            if (_failAction != null)
            {
                _failAction(i, p);
            }
        }

        public ProductMetadata GetProductMetadata(BankOffer bankOffer)
        {
            return bankOffer.GetProductMetadata(_controller);
        }

        public ProductMetadata GetProductMetadata(PriceTier priceTier)
        {
            // Maps the tier to its product id through the same table Init registered the products
            // from.
            string productId = GDConsts.ProductsByPrice[priceTier];
            return _controller.products.WithID(productId).metadata;
        }

        public void PurchaseProduct(BankOffer bankOffer, Action<PurchaseEventArgs> successAction,
            Action<Product, PurchaseFailureReason> failAction = null)
        {
            // The offer's price tier picks the store product, so offers that share a tier share
            // one product.
            string productId = GDConsts.ProductsByPrice[bankOffer.PriceTier];
            Product product = _controller.products.WithID(productId);
            PurchaseProduct(bankOffer, product, successAction, failAction);
        }

        private void PurchaseProduct(BankOffer offer, Product product, Action<PurchaseEventArgs> successAction,
            Action<Product, PurchaseFailureReason> failAction = null)
        {
            Debug.Log("Trying to buy: offerId - "
                + offer.OfferId
                + " with productId - "
                + GDConsts.ProductsByPrice[offer.PriceTier]
                + " is availableToPurchase - "
                + (product != null && product.availableToPurchase));
            // A missing or unpurchasable product fails at once with ProductUnavailable, without
            // touching the stored callbacks or taking a cookie.
            if (product != null && product.availableToPurchase)
            {
                Purchase(product, offer, successAction, failAction);
            }
            else
            {
                failAction?.Invoke(product, PurchaseFailureReason.ProductUnavailable);
            }
        }

        private void Purchase(Product product, BankOffer offer, Action<PurchaseEventArgs> successAction,
            Action<Product, PurchaseFailureReason> failAction = null)
        {
            _successAction = successAction;
            _failAction = failAction;
            _purchasingCookie = Root.DoNotReloadOnAppPauseCookie();
            // Callbacks and cookie are set before this call because the store answers through
            // ProcessPurchase or OnPurchaseFailed. The offer's unique id goes with the purchase as
            // its payload string.
            _controller.InitiatePurchase(product, offer.UniqueOfferId.ToString());
        }
    }
}
