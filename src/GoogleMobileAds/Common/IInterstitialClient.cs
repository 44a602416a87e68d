/*
 * Contract for an interstitial client: create the ad for an ad unit id, load it from an AdRequest,
 * check IsLoaded, show it and destroy it. Load, failure, opening, closing and leaving the app are
 * raised as events.
 */
using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Unlike the banner contract it takes no size or position, and IsLoaded lets callers check
    /// readiness before calling ShowInterstitial.
    /// </summary>
    public interface IInterstitialClient
    {
        // Unity triggered events

        // Called when an ad request has successfully loaded.
        event EventHandler<EventArgs> OnAdLoaded;

        // Called when an ad request failed to load.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Called when an ad is clicked.
        event EventHandler<EventArgs> OnAdOpening;

        // Called when the user is about to return to the app after closing
        // an ad.
        event EventHandler<EventArgs> OnAdClosed;

        // Called when the ad click caused the user to leave the application.
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Creates an InterstitialAd.
        void CreateInterstitialAd(string adUnitId);

        // Makes a request to fetch an ad.
        void LoadAd(AdRequest request);

        // Checks if the ad is ready to be shown.
        bool IsLoaded();

        // Shows the loaded ad.
        void ShowInterstitial();

        // Destroys the ad.
        void DestroyInterstitial();
    }
}
