/*
 * Contract for a native express ad client with the same shape as the banner client: a view built
 * from ad unit id, size and screen position, loaded with an AdRequest, then shown, hidden or
 * destroyed, with loaded, failed, opening, closed and leaving-application events.
 */
using System;
using UnityEngine;
using GoogleMobileAds.Api;


namespace GoogleMobileAds.Common
{
    internal interface INativeExpressAdClient
    {
        event EventHandler<EventArgs> OnAdLoaded;
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        event EventHandler<EventArgs> OnAdOpening;
        event EventHandler<EventArgs> OnAdClosed;
        event EventHandler<EventArgs> OnAdLeavingApplication;

        void CreateNativeExpressAdView(string adUnitId, AdSize adSize, AdPosition position);

        void LoadAd(AdRequest request);

        void ShowNativeExpressAdView();

        void HideNativeExpressAdView();

        void DestroyNativeExpressAdView();
    }
}
