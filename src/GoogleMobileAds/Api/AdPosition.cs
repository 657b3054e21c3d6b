namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the positions where banners can be displayed on the screen.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>Banners will appear at the top of the screen.</summary>
        Top,

        /// <summary>Banners will appear at the bottom of the screen.</summary>
        Bottom,

        /// <summary>Banners will appear in the top left of the screen.</summary>
        TopLeft,

        /// <summary>Banners will appear in the top right of the screen.</summary>
        TopRight,

        /// <summary>Banners will appear in the bottom left of the screen.</summary>
        BottomLeft,

        /// <summary>Banners will appear in the bottom right of the screen.</summary>
        BottomRight,

        /// <summary>Banners will appear in the center of the screen.</summary>
        Center
    }
}
