// Stand-in for the Google Mobile Ads Unity plugin (GoogleMobileAds.Api, the pre-8.0 API): not the
// real plugin. There is no ad network here: LoadAd gives a stand-in ad at once, and Show records
// the ad unit id in InterstitialAd.shown and uses the ad up (IsLoaded is false until the next LoadAd).
using System.Collections.Generic;

namespace GoogleMobileAds.Api
{
    public class InterstitialAd
    {
        public static readonly List<string> shown = new List<string>();

        readonly string adUnitId;
        bool loaded;

        public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }

        public void LoadAd(AdRequest request) => loaded = true;

        public bool IsLoaded() => loaded;

        public void Show()
        {
            if (!loaded) return;
            shown.Add(adUnitId);
            loaded = false;
        }
    }
}
