namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Bit mask specifier for ad positions in <see cref="GoogleMobileAds.Api.BannerView">BannerView
    /// </see>.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Top is 0, so a default AdPosition value is Top. Explicit numbers keep each value fixed
        /// if members are reordered.
        /// </summary>
        Top = 0,
        Bottom = 1,
        TopLeft = 2,
        TopRight = 3,
        BottomLeft = 4,
        BottomRight = 5
    }

    /// <summary>
    /// Listing of possible purchase resolution states.
    /// </summary>
    public enum PurchaseResolutionType
    {
        /// <summary>
        /// Item purchase attempt was not able to be completed.
        /// </summary>
        Failure = 0,

        /// <summary>
        /// Item was purchased.
        /// </summary>
        Success = 1,

        /// <summary>
        /// Item purchase attempt was cancelled by user.
        /// </summary>
        Cancelled = 2,

        /// <summary>
        /// Item purchase attempt failed because requested item wasn't listed on the purchase
        /// provider's database.
        /// </summary>
        InvalidProduct = 3,
    }

    /// <summary>
    /// Listing of valid gender segments for ad targeting within requests.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown is 0, so a Gender left at its default means no gender targeting.
        /// </summary>
        Unknown = 0,
        Male = 1,
        Female = 2
    }
}
