// A stand-in for the Chartboost plugin: ads are a service that is not rebuilt; it writes what it shows.
using System.Collections.Generic;
using UnityEngine;

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation();

		public override string ToString()
		{
			return "Default";
		}
	}

	public class Chartboost
	{
		static HashSet<CBLocation> cached = new HashSet<CBLocation>();

		public static void cacheInterstitial(CBLocation location)
		{
			cached.Add(location);
			Debug.Log("[Chartboost] interstitial cached at " + location);
		}

		public static bool hasInterstitial(CBLocation location)
		{
			return cached.Contains(location);
		}

		// Showing uses up the cached interstitial.
		public static void showInterstitial(CBLocation location)
		{
			cached.Remove(location);
			Debug.Log("[Chartboost] interstitial shown at " + location);
		}
	}
}
