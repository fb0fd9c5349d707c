namespace GoogleMobileAds.iOS
{
    /// <summary>
    /// The NativeAdTypes struct defines which native ads to include in an ad slot.
    /// </summary>
    public struct NativeAdTypes
    {
        /// <summary>
        /// Each flag opts one native ad type into the slot. Struct bools default to false, so
        /// nothing is included unless it is set.
        /// </summary>
        public bool CustomTemplateAd;

        public bool AppInstallAd;

        public bool ContentAd;
    }
}
