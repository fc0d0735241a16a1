// Stand-ins for the device side of the Google Mobile Ads plugin: no ad network is reached. They write
// what they show and report back through the listener, on the next frame, as the device would.
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;
using UnityEngine;

namespace GoogleMobileAds.Android
{
	public class AndroidInterstitialClient : IGoogleMobileAdsInterstitialClient
	{
		IAdListener listener;
		string unit;
		bool loaded;

		public AndroidInterstitialClient(IAdListener listener)
		{
			this.listener = listener;
		}

		public void CreateInterstitialAd(string adUnitId)
		{
			unit = adUnitId;
		}

		public void LoadAd(AdRequest request)
		{
			Engine.Post(() =>
			{
				if (string.IsNullOrEmpty(unit))
				{
					listener.FireAdFailedToLoad("No ad unit id");
				}
				else
				{
					loaded = true;
					listener.FireAdLoaded();
				}
			});
		}

		public void ShowInterstitial()
		{
			if (!loaded)
			{
				Debug.Log("[AdMob] interstitial " + unit + " not loaded");
				return;
			}
			loaded = false;
			Debug.Log("[AdMob] interstitial " + unit + " shown");
			Engine.Post(() =>
			{
				listener.FireAdOpened();
				listener.FireAdClosed();
			});
		}
	}

	public class AndroidBannerClient : IGoogleMobileAdsBannerClient
	{
		string unit;

		public AndroidBannerClient(IAdListener listener)
		{
		}

		public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			unit = adUnitId;
		}

		public void LoadAd(AdRequest request)
		{
			Debug.Log("[AdMob] banner " + unit + " loaded");
		}

		public void ShowBannerView()
		{
			Debug.Log("[AdMob] banner " + unit + " shown");
		}

		public void HideBannerView()
		{
			Debug.Log("[AdMob] banner " + unit + " hidden");
		}

		public void DestroyBannerView()
		{
			Debug.Log("[AdMob] banner " + unit + " destroyed");
		}
	}
}
