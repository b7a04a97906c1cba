/*
 * Wraps Google Mobile Ads banner and interstitial ads behind static methods that share static
 * fields. RequestBanner builds one top banner and hides it as soon as it loads, so it stays
 * invisible until ShowBanner is called. KillBanner destroys the banner and clears the flag, so a
 * later RequestBanner builds a new one. RequestInterstitial shows its ad the moment it loads.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class ADS {
	private static InterstitialAd interstitial;
	private static bool IS_REQUESTED;
	private static BannerView bannerView = null;
	public static void RequestBanner()
	{
		// Repeat calls do nothing until KillBanner resets the flag.
		if(IS_REQUESTED == false)
		{
			IS_REQUESTED = true;
		}else{
			return;
		}
		var banner_id = "YOUR_BANNER_AD_UNIT_ID";
		bannerView = new BannerView(banner_id, AdSize.Banner, AdPosition.Top);
		bannerView.AdLoaded += new System.EventHandler<System.EventArgs>(bannerView_AdLoaded);
		bannerView.LoadAd(createAdRequest());
	}
	static void bannerView_AdLoaded (object sender, System.EventArgs e)
	{
		bannerView.Hide();
	}
	/// <summary>
	/// ShowBanner, HideBanner and KillBanner all use the banner that RequestBanner created, so
	/// RequestBanner must run first.
	/// </summary>
	public static void ShowBanner()
	{
		bannerView.Show();
	}
	public static void HideBanner()
	{
		bannerView.Hide();
	}
	public static void KillBanner()
	{
		bannerView.Destroy();
		IS_REQUESTED = false;
	}
	static void RequestInterstitial()
	{
		string adUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID";

		// Create an interstitial.
		interstitial = new InterstitialAd (adUnitId);
		// Register for ad events.
		interstitial.AdLoaded += new System.EventHandler<System.EventArgs>(interstitial_AdLoaded);
		interstitial.AdClosed += new System.EventHandler<System.EventArgs>(interstitial_AdClosed);
		// Load an interstitial ad.
		interstitial.LoadAd (createAdRequest());
	}

	static void interstitial_AdClosed (object sender, System.EventArgs e)
	{
	}

	static void interstitial_AdLoaded (object sender, System.EventArgs e)
	{
		interstitial.Show();
	}

	static AdRequest createAdRequest()
	{
		return new AdRequest.Builder().Build();
	}
	static void ShowInterstitial()
	{
		// Check for the interstitial to be ready should be done as follows before showing it:
		 if (interstitial.IsLoaded()) { interstitial.Show(); }
	}
}
