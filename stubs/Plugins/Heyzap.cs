// A stand-in for the Heyzap plugin: ads are a service that is not rebuilt; it writes what it shows.
using UnityEngine;

namespace Heyzap
{
	public class HeyzapAds
	{
		public const int FLAG_NO_OPTIONS = 0;
		internal static bool started;

		public static void Start(string publisherId, int flags)
		{
			started = true;
			Debug.Log("[Heyzap] started " + publisherId);
		}

		public static void ShowMediationTestSuite()
		{
			Debug.Log("[Heyzap] mediation test suite shown");
		}
	}

	public class HZIncentivizedAd
	{
		public static void Fetch()
		{
			Debug.Log("[Heyzap] incentivized ad fetched");
		}
	}

	public class HZInterstitialAd
	{
		public static bool IsAvailable()
		{
			return HeyzapAds.started;
		}

		public static void Show()
		{
			Debug.Log("[Heyzap] interstitial shown");
		}
	}

	public class HZBannerAd
	{
		public const string POSITION_TOP = "top";

		public static void show(string position)
		{
			Debug.Log("[Heyzap] banner shown at " + position);
		}
	}
}
