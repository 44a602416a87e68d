// Stand-in for the mobile ads SDK's interstitial: there is no ad server, so a request loads at once and showing prints the ad and closes it.
using System;

namespace GoogleMobileAds.Api
{
    public class InterstitialAd
    {
        string adUnitId;
        bool loaded;
        public event EventHandler<EventArgs> OnAdClosed;

        public InterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request) => loaded = true;

        public bool IsLoaded() => loaded;

        public void Show()
        {
            if (!loaded)
                return;
            loaded = false;
            Console.WriteLine("interstitial " + adUnitId + " shown");
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }

        public void Destroy() => loaded = false;
    }
}
