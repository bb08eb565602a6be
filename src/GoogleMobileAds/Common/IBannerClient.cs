using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Platform-side banner operations. Show and Hide keep the view, while DestroyBannerView
    /// releases it.
    /// </summary>
    public interface IBannerClient
    {
        /// <summary>
        /// Raised when a banner ad has finished loading.
        /// </summary>
        event EventHandler<EventArgs> OnAdLoaded;

        /// <summary>
        /// Raised when a banner ad has failed to load.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// <summary>
        /// Raised when a banner ad is clicked.
        /// </summary>
        event EventHandler<EventArgs> OnAdOpening;

        /// <summary>
        /// Raised when the user returned from the app after a banner ad click.
        /// </summary>
        event EventHandler<EventArgs> OnAdClosed;

        /// <summary>
        /// Raised when the banner ad click caused the user to leave the 
        /// application.
        /// </summary>
        event EventHandler<EventArgs> OnAdLeavingApplication;

        /// <summary>
        /// Places the banner by a named screen alignment.
        /// </summary>
        void CreateBannerView(
            string adUnitId, AdSize adSize, AdPosition position);

        /// <summary>
        /// Places the banner at explicit x, y coordinates instead of an alignment.
        /// </summary>
        void CreateBannerView(
            string adUnitId, AdSize adSize, int x, int y);

        /// <summary>
        /// The outcome comes through OnAdLoaded or OnAdFailedToLoad, not a return value.
        /// </summary>
        void LoadAd(AdRequest request);

        void ShowBannerView();

        void HideBannerView();

        void DestroyBannerView();
    }
}
