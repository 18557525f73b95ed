/*
 * Contract for loading an ad request, with events for a load failure and for a loaded custom
 * native template ad.
 */
using System;
using UnityEngine;
using GoogleMobileAds.Api;


namespace GoogleMobileAds.Common
{
    internal interface IAdLoaderClient
    {
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        void LoadAd(AdRequest request);
    }
}
