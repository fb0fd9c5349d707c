namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Specifies the properties of a native ad.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// A native ad that has a special format defined by the publisher using DFP.
        /// </summary>
        CustomTemplate
    }
}
