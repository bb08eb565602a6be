namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents a position where a BannerView may be placed. The position is
    /// done in roughly the same manner as aligning a Label against its parent
    /// container.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Alignment is relative to the screen edges. An explicit x, y overload exists for anything
        /// else.
        /// </summary>
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight,
        Center
    };
}
