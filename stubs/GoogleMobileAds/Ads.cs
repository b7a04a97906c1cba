// Stand-in for the Google Mobile Ads plug-in, which can't be had here: banners and interstitials hand
// each call to one stand-in client, which shows no ad and prints what it shows, hides, loads or destroys.
using System;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize(320, 50);
		public readonly int width, height;
		public AdSize(int width, int height) { this.width = width; this.height = height; }
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class BannerView
	{
		readonly IGoogleMobileAdsBannerClient client;
		public event EventHandler<EventArgs> AdLoaded;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			client = new AdClient("banner", () => { if(AdLoaded != null) AdLoaded(this, EventArgs.Empty); });
			client.CreateBannerView(adUnitId, adSize, position);
		}

		public void LoadAd(AdRequest request) { client.LoadAd(request); }
		public void Show() { client.ShowBannerView(); }
		public void Hide() { client.HideBannerView(); }
		public void Destroy() { client.DestroyBannerView(); }
	}

	public class InterstitialAd
	{
		readonly IGoogleMobileAdsInterstitialClient client;
		/// <summary>
		/// AdClosed is never raised here; the real plug-in raises it when an interstitial is
		/// closed.
		/// </summary>
		public event EventHandler<EventArgs> AdLoaded, AdClosed;

		public InterstitialAd(string adUnitId)
		{
			client = new AdClient("interstitial", () => { if(AdLoaded != null) AdLoaded(this, EventArgs.Empty); });
			client.CreateInterstitialAd(adUnitId);
		}

		public void LoadAd(AdRequest request) { client.LoadAd(request); }
		public bool IsLoaded() { return client.IsLoaded(); }
		public void Show() { client.ShowInterstitial(); }
	}
}

namespace GoogleMobileAds.Common
{
	class AdClient : IGoogleMobileAdsBannerClient, IGoogleMobileAdsInterstitialClient
	{
		readonly string kind;
		readonly Action loaded;
		bool isLoaded;

		public AdClient(string kind, Action loaded) { this.kind = kind; this.loaded = loaded; }

		void Say(string what) { Console.WriteLine("ad: " + kind + " " + what); }

		public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position) { Say("created " + adUnitId + " " + adSize.width + "x" + adSize.height + " " + position); }
		public void CreateInterstitialAd(string adUnitId) { Say("created " + adUnitId); }
		/// <summary>
		/// LoadAd succeeds at once and raises AdLoaded inside the call; the real plug-in loads over
		/// the network and reports later.
		/// </summary>
		public void LoadAd(AdRequest request) { isLoaded = true; Say("loaded"); loaded(); }
		public bool IsLoaded() { return isLoaded; }
		public void ShowBannerView() { Say("shown"); }
		public void HideBannerView() { Say("hidden"); }
		public void DestroyBannerView() { Say("destroyed"); }
		public void ShowInterstitial() { Say("shown"); }
		public void DestroyInterstitial() { Say("destroyed"); }
	}
}
