namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the various types of native ads. Currently this only has
    /// support for custom native templates.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// This is the only member, and it is also the default value.
        /// </summary>
        CustomTemplate,
    }
}
