/*
 * Declares an internal banner client. CreateBannerView builds the view from an ad unit id, an
 * AdSize and an AdPosition, and LoadAd fills it from an AdRequest. ShowBannerView, HideBannerView
 * and DestroyBannerView control it after that. Five events report loading, load failure, opening,
 * closing and leaving the application.
 */
namespace GoogleMobileAds.Common
{
    using System;

    using GoogleMobileAds.Api;

    internal interface IBannerClient
    {
        event EventHandler<EventArgs> OnAdLoaded;

        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<EventArgs> OnAdOpening;

        event EventHandler<EventArgs> OnAdClosed;

        event EventHandler<EventArgs> OnAdLeavingApplication;

        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        void LoadAd(AdRequest request);

        void ShowBannerView();

        void HideBannerView();

        void DestroyBannerView();
    }
}
