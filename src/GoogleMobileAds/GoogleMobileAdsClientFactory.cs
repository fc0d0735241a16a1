/*
 * Always builds Android implementations, for banner and for interstitial clients, and passes the
 * caller's listener to each one. The shown code makes no platform check before choosing them.
 */
using GoogleMobileAds.Common;
using GoogleMobileAds.Android;
using UnityEngine;

namespace GoogleMobileAds
{
	// Creates IGoogleMobileAdsClient instances.
	internal class GoogleMobileAdsClientFactory
	{
		// Gets the IGoogleMobileAdsBannerClient instance.
		internal static IGoogleMobileAdsBannerClient GetGoogleMobileAdsBannerClient(
			IAdListener listener)
		{
			return new AndroidBannerClient(listener);
		}

		// Gets the IGoogleMobileAdsInterstitialClient instance.
		internal static IGoogleMobileAdsInterstitialClient GetGoogleMobileAdsInterstitialClient(
			IAdListener listener)
		{
			return new AndroidInterstitialClient(listener);
		}
	}
}
