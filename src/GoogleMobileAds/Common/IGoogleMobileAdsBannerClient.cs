using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Interface defining the native client interface necessary to support the
    /// GoogleMobileAds plugin.
    /// </summary>
    interface IGoogleMobileAdsBannerClient
    {
        // Create a BannerView.
        void CreateBannerView(string adUnitId, AdSize adSize,
                              AdPosition position);

        // Load the banner ad.
        void LoadAd(AdRequest request);

        // Show the banner ad on the screen.
        void ShowBannerView();

        // Hide the banner ad from the screen.
        void HideBannerView();

        // Destroy the banner view and free memory.
        void DestroyBannerView();
    }
}
