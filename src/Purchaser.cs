using System;
using AssemblyCSharp.Scripts.Data;
using UnityEngine;
using UnityEngine.Purchasing;


// Deriving the Purchaser class from IStoreListener enables it to receive messages from Unity Purchasing.
public class Purchaser : MonoBehaviour, IStoreListener
{
    /// <summary>
    /// Static, so the store connection outlives this instance and is shared by every Purchaser.
    /// Start begins initialization only while no controller exists.
    /// </summary>
    private static IStoreController m_StoreController; // The Unity Purchasing system.
    private static IExtensionProvider m_StoreExtensionProvider; // The store-specific Purchasing subsystems.

    // General product identifiers for the subscription products.
    // Use these identifiers in purchasing calls. No store-specific API is necessary.
    public const string OneMonthSubscription = "onemonthsubscription";
    public const string ThreeMonthSubscription = "threemonthsubscription";
    public const string SixMonthSubscription = "sixmonthsubscription";

    public GameObject WaitASecondCanvas;

    private static Action<bool> callback;

    // Use this for initialization
    void Start()
    {
        // If we haven't set up the Unity Purchasing reference
        if (m_StoreController == null)
        {
            // Initialization is asynchronous. The result arrives in OnInitialized or
            // OnInitializeFailed.
            InitializePurchasing();
        }
    }

    /// <summary>
    /// IsInitialized turns true only in OnInitialized, so a second call before that callback starts
    /// another initialization.
    /// </summary>
    public void InitializePurchasing()
    {
        // If we have already connected to Purchasing ...
        if (IsInitialized())
        {
            // ... we are done here.
            return;
        }

        // Create a builder, first passing in a suite of Unity provided stores.
        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

        // These IDs must match the products set up in each store. BuyProductID, GetMonthsAmount
        // and ProcessPurchase all compare against the same constants.
        builder.AddProduct(OneMonthSubscription, ProductType.Subscription);
        builder.AddProduct(ThreeMonthSubscription, ProductType.Subscription);
        builder.AddProduct(SixMonthSubscription, ProductType.Subscription);
        // This instance receives all store callbacks, so its WaitASecondCanvas is the one
        // ProcessPurchase and OnPurchaseFailed hide.
        UnityPurchasing.Initialize(this, builder);
    }

    private bool IsInitialized()
    {
        // Only say we are initialized if both the Purchasing references are set.
        return m_StoreController != null && m_StoreExtensionProvider != null;
    }

    public void BuyOneMonthSubscription()
    {
        BuyProductID(OneMonthSubscription);
    }

    public void BuyThreeMonthSubscription()
    {
        BuyProductID(ThreeMonthSubscription);
    }

    public void BuySixMonthSubscription()
    {
        BuyProductID(SixMonthSubscription);
    }

    private void BuyProductID(string productId)
    {
        Debug.Log("Trying to buy:" + productId);
        // If Purchasing has been initialized ...
        if (IsInitialized())
        {
            // WithID returns null for IDs not registered with the builder.
            Product product = m_StoreController.products.WithID(productId);

            // If the look up found a product for this device's store and that product is ready to be sold ... 
            if (product != null && product.availableToPurchase)
            {
                Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));
                // The outcome arrives later in ProcessPurchase or OnPurchaseFailed. Nothing here
                // shows WaitASecondCanvas.
                m_StoreController.InitiatePurchase(product);
            }
            // Otherwise ...
            else
            {
                // ... report the product look-up failure situation  
                Debug.Log(
                    "BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
            }
        }
        // Otherwise ...
        else
        {
            // ... report the fact Purchasing has not succeeded initializing yet. Consider waiting longer or retrying initialization.
            Debug.Log("BuyProductID FAIL. Not initialized.");
        }
    }

    //  
    // --- IStoreListener
    //

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        Debug.Log("OnInitialized: PASS");

        // Overall Purchasing system, configured with products for this application.
        m_StoreController = controller;
        // Store specific subsystem, for accessing device-specific store features.
        m_StoreExtensionProvider = extensions;

        // Runs at every initialization, so each active subscription with a receipt is passed to
        // SubscriptionService again on every launch.
        foreach (var product in controller.products.all)
        {
            if (product.availableToPurchase)
            {
                // Null entries, such as a missing transaction ID or receipt, are joined as empty
                // text.
                Debug.Log(string.Join(" - ",
                    new[]
                    {
                        product.metadata.localizedTitle,
                        product.metadata.localizedDescription,
                        product.metadata.isoCurrencyCode,
                        product.metadata.localizedPrice.ToString(),
                        product.metadata.localizedPriceString,
                        product.transactionID,
                        product.receipt
                    }));
                if (product.receipt != null)
                {
                    if (product.definition.type == ProductType.Subscription)
                    {
                        var p = new SubscriptionManager(product, null);

                        var info = p.getSubscriptionInfo();

                        // Only Result.True adds time; any other result adds nothing.
                        if (info.isSubscribed() == Result.True)
                        {
                            var remaining = info.getRemainingTime();
                            // The expiry is the device's UTC clock plus the remaining time, so 10
                            // days remaining gives now plus 10 days.
                            SubscriptionService.AddSubscription(DateTime.UtcNow.Add(remaining));
                        }
                    }
                    else
                    {
                        Debug.Log("the product is not a subscription product");
                    }
                }
                else
                {
                    Debug.Log("the product should have a valid receipt");
                }
            }
        }
    }

    /// <summary>
    /// Maps a product ID to its length in months, ignoring case, so "ThreeMonthSubscription" gives
    /// 3. Any other ID throws, so callers must check the ID first, as ProcessPurchase does.
    /// </summary>
    private static int GetMonthsAmount(string productId)
    {
        if (string.Equals(productId, OneMonthSubscription, StringComparison.OrdinalIgnoreCase))
        {
            return 1;
        }

        if (string.Equals(productId, ThreeMonthSubscription, StringComparison.OrdinalIgnoreCase))
        {
            return 3;
        }

        if (string.Equals(productId, SixMonthSubscription, StringComparison.OrdinalIgnoreCase))
        {
            return 6;
        }

        throw new Exception("Invalid subscription (should never happen)");
    }

    /// <summary>
    /// Nothing retries here. Buying and restoring keep reporting not initialized until
    /// InitializePurchasing is called again.
    /// </summary>
    public void OnInitializeFailed(InitializationFailureReason error)
    {
        // Purchasing set-up has not succeeded. Check error for reason. Consider sharing this reason with the user.
        Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
    }


    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        // A subscription product has been purchased by this user.

        var productId = args.purchasedProduct.definition.id;
        // This is the same case-insensitive match GetMonthsAmount uses, so the call below cannot
        // throw.
        if (string.Equals(productId, OneMonthSubscription, StringComparison.OrdinalIgnoreCase)
            || string.Equals(productId, ThreeMonthSubscription, StringComparison.OrdinalIgnoreCase)
            || string.Equals(productId, SixMonthSubscription, StringComparison.OrdinalIgnoreCase))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", productId));
            var monthsAmount = GetMonthsAmount(productId);
            // Months count from now in UTC. AddMonths keeps the day of month and clamps it to the
            // target month's length.
            SubscriptionService.AddSubscription(DateTime.UtcNow.AddMonths(monthsAmount));
        }

        // Or ... an unknown product has been purchased by this user.
        else
        {
            Debug.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", productId));
        }

        // Return a flag indicating whether this product has completely been received, or if the application needs 
        // to be reminded of this purchase at next app launch.
        WaitASecondCanvas.SetActive(false);
        // Complete marks the purchase as delivered so it is not replayed at next launch.
        // Unrecognized products are completed too.
        return PurchaseProcessingResult.Complete;
    }

    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        // A product purchase attempt did not succeed. Check failureReason for more detail. Consider sharing 
        // this reason with the user to guide their troubleshooting actions.
        WaitASecondCanvas.SetActive(false);
        // This logs storeSpecificId, not definition.id as the success path does.
        Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}",
            product.definition.storeSpecificId, failureReason));
    }

    public IAppleExtensions GetAppleExtensions()
    {
        // Valid only after OnInitialized; until then m_StoreExtensionProvider is null.
        return m_StoreExtensionProvider.GetExtension<IAppleExtensions>();
    }

    /// <summary>
    /// Call RestorePurchases from anywhere. Platform APIs will initiate a restoration process that allows 
    /// the user to re-download previously-purchased non-consumable items and restore subscriptions.
    /// This won't charge users, but will also cause a password entry prompt to appear onscreen.
    ///
    /// Notes:
    ///
    ///  * Do not expect to wait for a return on the API. User interfaces, notifications, elements, details, and 
    ///    descriptions are made available by your app separately. Determine the content and object 
    ///    state from additional insight and metadata given by the app's systems, and not from the API's response.
    ///
    ///  * Depending on the platform, the behavior of RestorePurchases should conform as follows. For detailed information, 
    ///    see the respective developer documentation for each of the platform stores. Not all platforms 
    ///    or stores are currently supported by Unity IAP's RestorePurchases API, which fails gracefully on those platforms. 
    ///    If you require additional platform support, contact Unity support and/or use the platform's native APIs in addition to Unity IAP.
    ///
    ///    * Apple requires that any non-consumable and subscription products are restorable, and that they 
    ///      contain an interface that allows the user to trigger restoration. The restoration process causes the 
    ///      App Store to prompt the user for their password.
    ///
    ///    * Google Play automatically restores all non-consumable and subscription products behind the scenes without prompting the user for their
    ///      password. Therefore, you do not need to provide any restoration interface on Google Play.
    ///
    ///    * Samsung Apps, Windows Store, Univeral Windows Platform, MacOS, and Puppet platforms require (or are simulated to) 
    ///      prompt the user for his password. you should provide an interface that triggers 
    ///      the restoration of the user's purchases. On Samsung Apps and Puppet, however, the user is not actually prompted for their password.
    ///
    /// </summary>
    public void RestorePurchases()
    {
        // If Purchasing has not yet been set up ...
        if (!IsInitialized())
        {
            // ... report the situation and stop restoring. Consider either waiting longer, or retrying initialization.
            Debug.Log("RestorePurchases FAIL. Not initialized.");
            return;
        }

        // If we are running on an Apple device ... 
        if (Application.platform == RuntimePlatform.IPhonePlayer ||
            Application.platform == RuntimePlatform.OSXPlayer)
        {
            // ... begin restoring purchases
            Debug.Log("RestorePurchases started ...");

            // Fetch the Apple store-specific subsystem.
            var apple = m_StoreExtensionProvider.GetExtension<IAppleExtensions>();
            // Begin the asynchronous process of restoring purchases. Expect a confirmation response in 
            // the Action<bool> below, and ProcessPurchase if there are previously purchased products to restore.
            apple.RestoreTransactions((result) =>
            {
                // The first phase of restoration. If no more responses are received on ProcessPurchase then 
                // no purchases are available to be restored.
                Debug.Log("RestorePurchases continuing: " + result +
                          ". If no further messages, no purchases available to restore.");
            });
        }
        // Otherwise ...
        else
        {
            // We are not running on an Apple device. No work is necessary to restore purchases.
            Debug.Log("RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform);
        }
    }
}
