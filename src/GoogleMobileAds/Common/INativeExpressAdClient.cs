using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// This mirrors IBannerClient member for member, with the same two placement overloads and the
    /// same event set.
    /// </summary>
    public interface INativeExpressAdClient
    {
        /// <summary>
        /// Raised when a native express ad has finished loading.
        /// </summary>
        event EventHandler<EventArgs> OnAdLoaded;

        /// <summary>
        /// Raised when a native express ad has failed to load.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// <summary>
        /// Raised when a native express ad is clicked.
        /// </summary>
        event EventHandler<EventArgs> OnAdOpening;

        /// <summary>
        /// Raised when the user returned from the app after a native express ad
        /// click.
        /// </summary>
        event EventHandler<EventArgs> OnAdClosed;

        /// <summary>
        /// Raised when the native express ad click caused the user to leave the 
        /// application.
        /// </summary>
        event EventHandler<EventArgs> OnAdLeavingApplication;

        /// <summary>
        /// Places the view by a named screen alignment.
        /// </summary>
        void CreateNativeExpressAdView(
            string adUnitId, AdSize adSize, AdPosition position);

        /// <summary>
        /// Places the view at explicit x, y coordinates.
        /// </summary>
        void CreateNativeExpressAdView(
            string adUnitId, AdSize adSize, int x, int y);

        /// <summary>
        /// The outcome comes through OnAdLoaded or OnAdFailedToLoad.
        /// </summary>
        void LoadAd(AdRequest request);

        void ShowNativeExpressAdView();

        void HideNativeExpressAdView();

        /// <summary>
        /// Releases the view, unlike HideNativeExpressAdView, which keeps it for
        /// ShowNativeExpressAdView.
        /// </summary>
        void DestroyNativeExpressAdView();
    }
}
