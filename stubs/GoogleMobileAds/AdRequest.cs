// Stand-in for the Google Mobile Ads Unity plugin (GoogleMobileAds.Api, the pre-8.0 API): not the
// real plugin. The request, ad size and event-argument types that the game and the plugin files
// copied into src/GoogleMobileAds name.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        AdRequest() { }

        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize(320, 50);
        public static readonly AdSize MediumRectangle = new AdSize(300, 250);
        public static readonly AdSize IABBanner = new AdSize(468, 60);
        public static readonly AdSize Leaderboard = new AdSize(728, 90);

        public AdSize(int width, int height) { Width = width; Height = height; }

        public int Width { get; }
        public int Height { get; }
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message { get; set; }
    }

    // Only named by the copied loader interface; no native ads are served here.
    public class CustomNativeEventArgs : EventArgs { }
}
