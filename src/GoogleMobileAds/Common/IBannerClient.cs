using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Each platform banner client implements this. Load, show, hide and destroy all act on the
    /// view that CreateBannerView makes, so it is called first. After DestroyBannerView, a new view
    /// must be created.
    /// </summary>
    internal interface IBannerClient
    {
        // Ad event fired when the banner ad has loaded.
        event EventHandler<EventArgs> OnAdLoaded;

        // Ad event fired when the banner ad has failed to load.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Ad event fired when the banner ad is opened.
        event EventHandler<EventArgs> OnAdOpening;

        // Ad event fired when the banner ad is closed.
        event EventHandler<EventArgs> OnAdClosed;

        // Ad event fired when the banner ad is leaving the application.
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Creates a banner view and adds it to the view hierarchy.
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        // Requests a new ad for the banner view.
        void LoadAd(AdRequest request);

        // Shows the banner view on the screen.
        void ShowBannerView();

        // Hides the banner view from the screen.
        void HideBannerView();

        // Destroys a banner view.
        void DestroyBannerView();
    }
}
