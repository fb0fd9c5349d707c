using UnityEngine;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Default purchase processing delegate definition for plug-ins wanting to provider their own
    /// SDK integrations.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor
    {
        /// <summary>
        /// Returns true if described SKU represents a packaged/non-expirable item.
        /// </summary>
        /// <param name="sku">Context tied with the purchase description.</param>
        /// <returns>True if described SKU represents a packaged/non-expirable item.</returns>
        bool IsValidPurchase(string sku);

        /// <summary>
        /// Public key for validating in-app purchase signatures on Android.
        /// </summary>
        string AndroidPublicKey
        {
            // Read-only. On Android it supplies the key that purchase signatures are validated
            // against.
            get;
        }

        /// <summary>
        /// Defaulted processing routine for completing purchases validated via ads.
        /// </summary>
        /// <param name="result">In-app purchase result context.</param>
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);
    }

    /// <summary>
    /// Passed to ProcessCompletedInAppPurchase. FinishPurchase marks the purchase complete with the
    /// store.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// The purchase by ID.
        /// </summary>
        string ProductId
        {
            // The id of the purchased item, in the same sku form that IsValidPurchase receives.
            get;
        }

        /// <summary>
        /// Marks the purchase as complete with the store in question.
        /// </summary>
        void FinishPurchase();
    }
}
