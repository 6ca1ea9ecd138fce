// Stand-in for Unity IAP (UnityEngine.Purchasing): initialisation. No store is reached: initialisation succeeds at
// once with every configured product unavailable to purchase and with empty metadata.
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    /// <summary>
    /// A store backend that a configuration is built on.
    /// </summary>
    public interface IPurchasingModule
    {
    }

    /// <summary>
    /// The module of the platform's own store.
    /// </summary>
    public class StandardPurchasingModule : IPurchasingModule
    {
        private static readonly StandardPurchasingModule _instance = new StandardPurchasingModule();

        public static StandardPurchasingModule Instance()
        {
            return _instance;
        }
    }

    /// <summary>
    /// Kinds of product.
    /// </summary>
    public enum ProductType
    {
        Consumable
    }

    /// <summary>
    /// The products to ask the store for.
    /// </summary>
    public class ConfigurationBuilder
    {
        private readonly List<ProductDefinition> _products = new List<ProductDefinition>();

        private ConfigurationBuilder()
        {
        }

        internal List<ProductDefinition> products
        {
            get { return _products; }
        }

        public static ConfigurationBuilder Instance(IPurchasingModule first, params IPurchasingModule[] rest)
        {
            return new ConfigurationBuilder();
        }

        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            _products.Add(new ProductDefinition(id, id));
            return this;
        }
    }

    /// <summary>
    /// Starts purchasing.
    /// </summary>
    public static class UnityPurchasing
    {
        /// <summary>
        /// Reports the store initialised, with each product unavailable.
        /// </summary>
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            var products = new List<Product>();
            foreach (ProductDefinition definition in builder.products)
            {
                products.Add(new Product(definition, new ProductMetadata(string.Empty, string.Empty, string.Empty, string.Empty, 0m)));
            }
            listener.OnInitialized(new StoreController(listener, new ProductCollection(products)), new ExtensionProvider());
        }

        /// <summary>
        /// Turns every purchase down: no product can be bought.
        /// </summary>
        private class StoreController : IStoreController
        {
            private readonly IStoreListener _listener;
            private readonly ProductCollection _products;

            public StoreController(IStoreListener listener, ProductCollection products)
            {
                _listener = listener;
                _products = products;
            }

            public ProductCollection products
            {
                get { return _products; }
            }

            public void InitiatePurchase(Product product, string payload)
            {
                _listener.OnPurchaseFailed(product, PurchaseFailureReason.ProductUnavailable);
            }

            public void ConfirmPendingPurchase(Product product)
            {
            }
        }

        /// <summary>
        /// Offers no store extensions.
        /// </summary>
        private class ExtensionProvider : IExtensionProvider
        {
        }
    }
}
