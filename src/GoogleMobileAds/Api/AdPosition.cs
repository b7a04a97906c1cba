namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the position of a `BannerView` object on the screen.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Declaration order fixes the values: Top is 0 and Bottom is 1.
        /// </summary>
        Top,
        Bottom
    };
}
