// Stand-in for Unity IAP (UnityEngine.Purchasing): the store listener, the controller and the failure reasons the
// client handles.
namespace UnityEngine.Purchasing
{
    /// <summary>
    /// Receives the results of initialisation and purchases.
    /// </summary>
    public interface IStoreListener
    {
        void OnInitializeFailed(InitializationFailureReason error);

        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);

        void OnPurchaseFailed(Product i, PurchaseFailureReason p);

        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
    }

    /// <summary>
    /// Buys products from an initialised store.
    /// </summary>
    public interface IStoreController
    {
        ProductCollection products { get; }

        void InitiatePurchase(Product product, string payload);

        void ConfirmPendingPurchase(Product product);
    }

    /// <summary>
    /// Store-specific extensions.
    /// </summary>
    public interface IExtensionProvider
    {
    }

    /// <summary>
    /// Why initialisation failed.
    /// </summary>
    public enum InitializationFailureReason
    {
        PurchasingUnavailable,
        NoProductsAvailable,
        AppNotKnown
    }

    /// <summary>
    /// Why a purchase failed.
    /// </summary>
    public enum PurchaseFailureReason
    {
        ProductUnavailable,
        SignatureInvalid,
        UserCancelled,
        PaymentDeclined
    }

    /// <summary>
    /// What the listener did with a purchase: Pending keeps it open until ConfirmPendingPurchase.
    /// </summary>
    public enum PurchaseProcessingResult
    {
        Pending
    }

    /// <summary>
    /// A purchase the store reports done.
    /// </summary>
    public class PurchaseEventArgs
    {
        internal PurchaseEventArgs(Product purchasedProduct)
        {
            this.purchasedProduct = purchasedProduct;
        }

        public Product purchasedProduct { get; private set; }
    }
}
