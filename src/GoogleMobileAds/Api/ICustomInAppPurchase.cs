namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Custom store processing delegate definition.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
        /// <summary>
        /// Custom processor for processing in-app purchase results.
        /// </summary>
        /// <param name="purchase">In-app purchase context.</param>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }

    /// <summary>
    /// Structure representing context details tied with a custom in-application purchase ad.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// The item SKU identifier.
        /// </summary>
        string ProductId
        {
            // Read-only: implementers supply only a getter. The outcome of buying this id is
            // reported back through RecordResolution with a PurchaseResolutionType.
            get;
        }

        /// <summary>
        /// Informs the ad provider as to the resolution state of the purchase request
        /// associated with this ad.
        /// </summary>
        /// <param name="resolution">Purchase resolution state. </param>
        void RecordResolution(PurchaseResolutionType resolution);
    }
}
