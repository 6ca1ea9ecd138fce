// Stand-in for Unity IAP (UnityEngine.Purchasing): products, their definitions and store metadata.
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    /// <summary>
    /// A product as the store knows it. Here none is available to purchase and none has a receipt.
    /// </summary>
    public class Product
    {
        internal Product(ProductDefinition definition, ProductMetadata metadata)
        {
            this.definition = definition;
            this.metadata = metadata;
        }

        public ProductDefinition definition { get; private set; }

        public ProductMetadata metadata { get; private set; }

        public bool availableToPurchase
        {
            get { return false; }
        }

        public string receipt
        {
            get { return null; }
        }

        public string transactionID
        {
            get { return null; }
        }

        public bool hasReceipt
        {
            get { return !string.IsNullOrEmpty(receipt); }
        }
    }

    /// <summary>
    /// A product's id across stores and in this store.
    /// </summary>
    public class ProductDefinition
    {
        internal ProductDefinition(string id, string storeSpecificId)
        {
            this.id = id;
            this.storeSpecificId = storeSpecificId;
        }

        public string id { get; private set; }

        public string storeSpecificId { get; private set; }
    }

    /// <summary>
    /// A product's localized price and texts.
    /// </summary>
    public class ProductMetadata
    {
        public ProductMetadata(string priceString, string title, string description, string currencyCode, decimal localizedPrice)
        {
            localizedPriceString = priceString;
            localizedTitle = title;
            localizedDescription = description;
            isoCurrencyCode = currencyCode;
            this.localizedPrice = localizedPrice;
        }

        public string localizedPriceString { get; private set; }

        public string localizedTitle { get; private set; }

        public string localizedDescription { get; private set; }

        public string isoCurrencyCode { get; private set; }

        public decimal localizedPrice { get; private set; }
    }

    /// <summary>
    /// The products of a store.
    /// </summary>
    public class ProductCollection
    {
        private readonly List<Product> _products;

        internal ProductCollection(List<Product> products)
        {
            _products = products;
        }

        public Product[] all
        {
            get { return _products.ToArray(); }
        }

        public Product WithID(string id)
        {
            return _products.Find(p => p.definition.id == id);
        }
    }
}
