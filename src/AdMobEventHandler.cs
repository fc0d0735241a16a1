using System;
using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Logs the AdMob interstitial's events, which AdManager subscribes to.
/// </summary>
public class AdMobEventHandler
{
	public static void HandleAdLoaded(object sender, EventArgs args)
	{
		Debug.Log("HandleAdLoaded event received");
	}

	public static void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		Debug.Log("HandleAdFailedToLoad event received with message: " + args.Message);
	}

	public static void HandleAdOpened(object sender, EventArgs args)
	{
		Debug.Log("HandleAdOpened event received");
	}

	public static void HandleAdClosing(object sender, EventArgs args)
	{
		Debug.Log("HandleAdClosing event received");
	}

	public static void HandleAdClosed(object sender, EventArgs args)
	{
		Debug.Log("HandleAdClosed event received");
	}

	public static void HandleAdLeftApplication(object sender, EventArgs args)
	{
		Debug.Log("HandleAdLeftApplication event received");
	}
}
