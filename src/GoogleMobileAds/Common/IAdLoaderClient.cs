using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    public interface IAdLoaderClient
    {
        /// <summary>
        /// Raised when an ad has failed to load.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// <summary>
        /// Raised when a custom native template ad has finished loading.
        /// </summary>
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        /// <summary>
        /// This returns nothing. Results arrive only through OnAdFailedToLoad or
        /// OnCustomNativeTemplateAdLoaded.
        /// </summary>
        void LoadAd(AdRequest request);
    }
}
