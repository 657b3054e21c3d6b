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

    public class AdSize { }

    public class AdFailedToLoadEventArgs : EventArgs { }

    // Only named by the copied loader interface; no native ads are served here.
    public class CustomNativeEventArgs : EventArgs { }
}
