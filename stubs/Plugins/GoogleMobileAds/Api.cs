// A stand-in for the Google Mobile Ads plugin's API: ads are a service that is not rebuilt. Its ads
// take their clients from the game's GoogleMobileAdsClientFactory.
using System;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}

	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize();
	}

	public enum AdPosition
	{
		Bottom
	}

	public class InterstitialAd : IAdListener
	{
		IGoogleMobileAdsInterstitialClient client;
		public event EventHandler<EventArgs> AdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;
		public event EventHandler<EventArgs> AdOpened;
		public event EventHandler<EventArgs> AdClosing;
		public event EventHandler<EventArgs> AdClosed;
		public event EventHandler<EventArgs> AdLeftApplication;

		public InterstitialAd(string adUnitId)
		{
			client = GoogleMobileAdsClientFactory.GetGoogleMobileAdsInterstitialClient(this);
			client.CreateInterstitialAd(adUnitId);
		}

		public void LoadAd(AdRequest request)
		{
			client.LoadAd(request);
		}

		public void Show()
		{
			client.ShowInterstitial();
		}

		void IAdListener.FireAdLoaded()
		{
			if (AdLoaded != null)
				AdLoaded(this, EventArgs.Empty);
		}

		void IAdListener.FireAdFailedToLoad(string message)
		{
			if (AdFailedToLoad != null)
				AdFailedToLoad(this, new AdFailedToLoadEventArgs { Message = message });
		}

		void IAdListener.FireAdOpened()
		{
			if (AdOpened != null)
				AdOpened(this, EventArgs.Empty);
		}

		void IAdListener.FireAdClosed()
		{
			if (AdClosing != null)
				AdClosing(this, EventArgs.Empty);
			if (AdClosed != null)
				AdClosed(this, EventArgs.Empty);
		}
	}

	public class BannerView : IAdListener
	{
		IGoogleMobileAdsBannerClient client;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			client = GoogleMobileAdsClientFactory.GetGoogleMobileAdsBannerClient(this);
			client.CreateBannerView(adUnitId, adSize, position);
		}

		public void LoadAd(AdRequest request)
		{
			client.LoadAd(request);
		}

		public void Show()
		{
			client.ShowBannerView();
		}

		public void Hide()
		{
			client.HideBannerView();
		}

		public void Destroy()
		{
			client.DestroyBannerView();
		}

		// The game subscribes to no banner event.
		void IAdListener.FireAdLoaded()
		{
		}

		void IAdListener.FireAdFailedToLoad(string message)
		{
		}

		void IAdListener.FireAdOpened()
		{
		}

		void IAdListener.FireAdClosed()
		{
		}
	}
}
