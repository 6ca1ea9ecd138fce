/*
 * Converts a Unity IAP Product into serializable objects shaped like iOS StoreKit product and
 * transaction records. The fields come from the product's metadata, definition id, transaction id
 * and receipt.
 */
using System;

namespace UnityEngine.Purchasing
{
    [Serializable]
    public class IOSSKProduct
    {
        public string localizedDescription;
        public double price;
        public string localizedTitle;
        public string priceLocale;
        public string productIdentifier;
    }

    [Serializable]
    public class IOSSKTransaction
    {
        public IOSSKTransactionPayment payment;
        public string transactionIdentifier;
        public double transactionDate;
        public string transactionReceipt;
    }

    [Serializable]
    public class IOSSKTransactionPayment
    {
        public string productIdentifier;
        public string requestData;
        public int quantity;
        public string applicationUsername;
    }

    public class PurchaseUtils
    {
        public static void UnityProductToiOSProduct(Product product, double price, out IOSSKProduct skProduct, out IOSSKTransaction skTransaction)
        {
            // localizedPrice is a decimal in Unity IAP, so it is narrowed to double here, and the
            // ISO currency code, such as USD, fills priceLocale.
            skProduct = new IOSSKProduct
            {
                localizedDescription = product.metadata.localizedDescription,
                price = (double)product.metadata.localizedPrice,
                localizedTitle = product.metadata.localizedTitle,
                priceLocale = product.metadata.isoCurrencyCode,
                productIdentifier = product.definition.id
            };

            // The payment always records a quantity of 1 and an empty username, and the same
            // receipt string fills both requestData and transactionReceipt; transactionDate is the
            // current UTC time as seconds since the Unix epoch in a double, so a moment one day
            // after the epoch gives 86400.
            skTransaction = new IOSSKTransaction
            {
                payment = new IOSSKTransactionPayment
                {
                    productIdentifier = product.definition.id,
                    requestData = product.receipt,
                    quantity = 1,
                    applicationUsername = string.Empty
                },
                transactionIdentifier = product.transactionID,
                transactionDate = (DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds,
                transactionReceipt = product.receipt
            };
        }
    }
}
