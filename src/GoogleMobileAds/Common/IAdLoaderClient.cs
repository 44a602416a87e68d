/*
 * Contract for loading custom native template ads from an AdRequest, reporting success or failure
 * through events.
 */
using GoogleMobileAds.Api;
using System;

namespace GoogleMobileAds.Common
{
    public interface IAdLoaderClient
    {
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded; 

        void LoadAd(AdRequest request);
    }
}
