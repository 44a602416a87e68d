/*
 * Contract for a banner client: create a banner view at an AdPosition or a pixel offset, load it
 * from an AdRequest, then show, hide or destroy it. Results come back as events, with
 * AdFailedToLoadEventArgs for failed loads and plain EventArgs for the others.
 */
using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// The ad unit id and AdSize are fixed when the view is created; LoadAd passes only the
    /// request.
    /// </summary>
    public interface IBannerClient
    {

        // Unity triggered events

        // Called when an ad request has successfully loaded.
        event EventHandler<EventArgs> OnAdLoaded;

        // Called when an ad request failed to load.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Called when an ad is clicked.
        event EventHandler<EventArgs> OnAdOpening;

        // Called when the user is about to return to the app after tapping on an ad.
        event EventHandler<EventArgs> OnAdClosed;

        // Called when the ad click caused the user to leave the application.
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Creates a banner with the given width and height and positions it at
        // the given position on the screen.
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        // Creats a banner with the given width and height and position it at
        // XY coordinates specified. The X is distance from left of the screen.
        // The Y is the distance from the top of the screen.
        void CreateBannerView(string adUnitId, AdSize adSize, int x, int y);

        // Makes a request to fetch an ad.
        void LoadAd(AdRequest request);

        // Displays the ad.
        void ShowBannerView();

        // Hides the ad.
        void HideBannerView();

        // Destroys the ad.
        void DestroyBannerView();
    }
}
