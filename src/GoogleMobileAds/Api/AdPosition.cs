namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The enumeration for AdView's valid positions. It specifies where on the screen you want the ad
    /// view to be displayed.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Place this ad view at the top of the screen, centered horizontally.
        /// </summary>
        Top = 0,

        /// <summary>
        /// Place this ad view at the bottom of the screen, centered horizontally.
        /// </summary>
        Bottom = 1
    }
}
