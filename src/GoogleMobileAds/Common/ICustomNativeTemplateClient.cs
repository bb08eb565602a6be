using System.Collections.Generic;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Wraps one loaded custom template ad. All of its assets are looked up by name.
    /// </summary>
    public interface ICustomNativeTemplateClient
    {
        /// <summary>
        /// Returns the id of the native template.
        /// </summary>
        /// <returns>The templateid.</returns>
        string GetTemplateId();

        /// <summary>
        /// Returns the byte[] of the image with a given key. If the key does not exist,
        /// return null.
        /// </summary>
        /// <returns>The byte array.</returns>
        /// <param name="key">Key.</param>
        byte[] GetImageByteArray(string key);

        /// <summary>
        /// Returns a list of all CustomTemplateAd assets by name. Includes assets of both String
        /// and Image type.
        /// </summary>
        /// <returns>List of asset names.</returns>
        List<string> GetAvailableAssetNames();

        /// <summary>
        /// Returns the string associated with the asset name. If the name does not exist,
        /// return null.
        /// </summary>
        /// <returns>The text.</returns>
        /// <param name="key">Key.</param>
        string GetText(string key);

        /// <summary>
        /// Programmatically performs the click action on a given asset. This action triggers
        /// the regular CPC click callback on the ad loader.
        /// </summary>
        /// <param name="assetName">Asset name.</param>
        void PerformClick(string assetName);

        /// <summary>
        /// Record a custom impression to count towards impression-based
        /// revenue share for a CustomTemplateAd.
        /// </summary>
        void RecordImpression();
    }
}
