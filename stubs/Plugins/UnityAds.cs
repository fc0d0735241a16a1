// A stand-in for the Unity Ads plugin: ads are a service that is not rebuilt; it writes what it shows.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		static bool initialized;

		public static void Initialize(string gameId, bool testMode)
		{
			initialized = true;
			Debug.Log("[UnityAds] initialized " + gameId);
		}

		public static void Show()
		{
			if (initialized)
				Debug.Log("[UnityAds] ad shown");
		}
	}
}
