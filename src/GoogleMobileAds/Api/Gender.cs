namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents an enumeration for specifying user's gender.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Listed first, so it is the value of default(Gender) and of unset fields.
        /// </summary>
        Unknown,
        Male,
        Female
    };
}
