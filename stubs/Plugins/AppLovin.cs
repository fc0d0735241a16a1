// A stand-in for the AppLovin plugin: ads are a service that is not rebuilt. It writes what it does
// and sends its events, as strings, to the listener object's onAppLovinEventReceived.
using UnityEngine;

public class AppLovin
{
	static bool initialized;
	static string listener;

	public static void SetSdkKey(string key)
	{
		Debug.Log("[AppLovin] sdk key " + key);
	}

	public static void InitializeSdk()
	{
		initialized = true;
		Debug.Log("[AppLovin] initialized");
	}

	public static void SetUnityAdListener(string gameObjectName)
	{
		listener = gameObjectName;
	}

	// A load before InitializeSdk fails.
	public static void PreloadInterstitial()
	{
		Send(initialized ? "LOADEDINTER" : "LOADINTERFAILED");
	}

	public static void LoadRewardedInterstitial()
	{
		Send(initialized ? "LOADEDREWARDED" : "LOADREWARDEDFAILED");
	}

	public static void ShowInterstitial()
	{
		Debug.Log("[AppLovin] interstitial shown");
		Send("HIDDENINTER");
	}

	// The video plays to its end.
	public static void ShowRewardedInterstitial()
	{
		Debug.Log("[AppLovin] rewarded video shown");
		Send("REWARDAPPROVEDINFO");
		Send("HIDDENREWARDED");
	}

	static void Send(string adEvent)
	{
		GameObject target = GameObject.Find(listener);
		if (target != null)
			target.SendMessage("onAppLovinEventReceived", adEvent);
	}
}
