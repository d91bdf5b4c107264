// Stand-in for Unity IAP (UnityEngine.Purchasing), a billing service: a store that answers
// unpaid. Only a test's own call to UnityPurchasing.TakePaymentForTests makes it take payment.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Purchasing
{
    public enum ProductType
    {
        Subscription
    }

    /// <summary>
    /// The stand-in store always initializes, so it gives no reason.
    /// </summary>
    public enum InitializationFailureReason
    {
    }

    public enum PurchaseProcessingResult
    {
        Complete
    }

    public enum PurchaseFailureReason
    {
        PaymentDeclined
    }

    public enum Result
    {
        True,
        False
    }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason);
    }

    public interface IStoreController
    {
        ProductCollection products { get; }
        void InitiatePurchase(Product product);
    }

    public interface IStoreExtension
    {
    }

    public interface IExtensionProvider
    {
        T GetExtension<T>() where T : IStoreExtension;
    }

    public interface IAppleExtensions : IStoreExtension
    {
        void RestoreTransactions(Action<bool> callback);
    }

    public interface IPurchasingModule
    {
    }

    public class StandardPurchasingModule : IPurchasingModule
    {
        public static StandardPurchasingModule Instance()
        {
            return new StandardPurchasingModule();
        }
    }

    public class ProductDefinition
    {
        public string id { get; internal set; }
        public string storeSpecificId { get; internal set; }
        public ProductType type { get; internal set; }
    }

    /// <summary>
    /// The store has no catalogue texts, so nothing is filled in.
    /// </summary>
    public class ProductMetadata
    {
        public string localizedPriceString { get; internal set; }
        public string localizedTitle { get; internal set; }
        public string localizedDescription { get; internal set; }
        public string isoCurrencyCode { get; internal set; }
        public decimal localizedPrice { get; internal set; }
    }

    public class Product
    {
        public ProductDefinition definition { get; internal set; }
        public ProductMetadata metadata { get; internal set; }
        public bool availableToPurchase { get; internal set; }
        public string receipt { get; internal set; }
        public string transactionID { get; internal set; }
    }

    public class ProductCollection
    {
        public Product[] all { get; internal set; }

        public Product WithID(string id)
        {
            return all.FirstOrDefault(p => p.definition.id == id);
        }
    }

    public class PurchaseEventArgs
    {
        public Product purchasedProduct { get; internal set; }
    }

    public class ConfigurationBuilder
    {
        internal readonly List<ProductDefinition> products = new List<ProductDefinition>();

        public static ConfigurationBuilder Instance(IPurchasingModule first, params IPurchasingModule[] rest)
        {
            return new ConfigurationBuilder();
        }

        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            products.Add(new ProductDefinition { id = id, storeSpecificId = id, type = type });
            return this;
        }
    }

    public static class UnityPurchasing
    {
        private static TimeSpan? paidSubscriptionLength;
        internal static readonly List<Product> purchases = new List<Product>();

        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            var store = new StandInStore(listener, builder.products);
            listener.OnInitialized(store, store);
        }

        /// <summary>
        /// For tests only: from now on purchases are paid, each a subscription of that length.
        /// </summary>
        public static void TakePaymentForTests(TimeSpan subscriptionLength)
        {
            paidSubscriptionLength = subscriptionLength;
        }

        /// <summary>
        /// For tests only: unpaid again, with no purchase remembered.
        /// </summary>
        public static void ResetForTests()
        {
            paidSubscriptionLength = null;
            purchases.Clear();
        }

        private class StandInStore : IStoreController, IExtensionProvider, IAppleExtensions
        {
            private readonly IStoreListener listener;

            public StandInStore(IStoreListener listener, IEnumerable<ProductDefinition> definitions)
            {
                this.listener = listener;
                products = new ProductCollection
                {
                    all = definitions.Select(d => new Product { definition = d, metadata = new ProductMetadata(), availableToPurchase = true }).ToArray()
                };
            }

            public ProductCollection products { get; private set; }

            public void InitiatePurchase(Product product)
            {
                if (paidSubscriptionLength == null)
                {
                    listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
                    return;
                }
                var expiry = DateTime.UtcNow + paidSubscriptionLength.Value;
                var bought = new Product
                {
                    definition = product.definition,
                    metadata = product.metadata,
                    availableToPurchase = true,
                    transactionID = Guid.NewGuid().ToString(),
                    receipt = expiry.ToBinary().ToString()
                };
                product.receipt = bought.receipt;
                product.transactionID = bought.transactionID;
                purchases.Add(bought);
                listener.ProcessPurchase(new PurchaseEventArgs { purchasedProduct = bought });
            }

            public T GetExtension<T>() where T : IStoreExtension
            {
                return (T)(object)this;
            }

            public void RestoreTransactions(Action<bool> callback)
            {
                foreach (var purchase in purchases.ToList())
                    listener.ProcessPurchase(new PurchaseEventArgs { purchasedProduct = purchase });
                callback(purchases.Count > 0);
            }
        }
    }

    /// <summary>
    /// Reads the stand-in store's receipt: the subscription's expiry.
    /// </summary>
    public class SubscriptionManager
    {
        private readonly DateTime expiry;

        public SubscriptionManager(Product product, string introPriceJson)
        {
            expiry = DateTime.FromBinary(long.Parse(product.receipt));
        }

        public SubscriptionInfo getSubscriptionInfo()
        {
            return new SubscriptionInfo(expiry);
        }
    }

    public class SubscriptionInfo
    {
        private readonly DateTime expiry;

        internal SubscriptionInfo(DateTime expiry)
        {
            this.expiry = expiry;
        }

        public Result isSubscribed()
        {
            return DateTime.UtcNow < expiry ? Result.True : Result.False;
        }

        public TimeSpan getRemainingTime()
        {
            return expiry > DateTime.UtcNow ? expiry - DateTime.UtcNow : TimeSpan.Zero;
        }
    }
}
