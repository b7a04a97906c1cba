using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Interface defining the native client interface necessary to support the
    /// GoogleMobileAds plugin.
    /// </summary>
    interface IGoogleMobileAdsInterstitialClient
    {
        #region Interstitial ad client methods.

        // Creates an Interstitial Ad.
        void CreateInterstitialAd(string adUnitId);

        // Loads an Interstitial Ad.
        void LoadAd(AdRequest request);

        // Returns true if the InterstitialAd is loaded.
        bool IsLoaded();

        // Displays the InterstitialAd if it is loaded.
        void ShowInterstitial();

        // Destroys the InterstitialAd.
        void DestroyInterstitial();

        #endregion
    }
}
