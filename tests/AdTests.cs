using UnityEngine;
using Xunit;

// The ad jobs, A1 to A4, through the stand-ins in stubs/.
public class AdTests : Play
{
	[Fact]
	public void A1_AdMobInterstitialLoadsLogsAndShows()
	{
		Assert.Contains("Interstitial - admob-interstitial-0", Output);
		Assert.Contains("HandleAdLoaded event received", Output);
		string shown = Do("click MenuManager.SettingButton");
		Assert.Contains("[AdMob] interstitial admob-interstitial-0 shown", shown);
		Assert.Contains("HandleAdOpened event received", shown);
		Assert.Contains("HandleAdClosed event received", shown);
		// A second settings click must open an interstitial again, not only the one loaded at
		// start.
		shown = Do("click MenuManager.SettingButton");
		Assert.Contains("HandleAdOpened event received", shown);
		// Leaving a level through pause and Home requests another interstitial, the next one by
		// id.
		shown = StartLevel(1) + Do("click GameManager.PauseBtn", "click GameManager.Home");
		Assert.Contains("Interstitial - admob-interstitial-1", shown);
		// The round trip to a level and back must not leave a second object with an AdManager.
		Assert.Single(Engine.Objects().FindAll(o => o.GetComponent<AdManager>() != null));
	}

	[Fact]
	public void A2_AdMobBannerShowsHidesAndShowsAgain()
	{
		string shown = Do("click AdManager.ShowAdMobBanner", "click AdManager.HideAdMobBanner", "click AdManager.ShowAdMobBanner");
		Assert.Equal(2, Count(shown, "[AdMob] banner admob-banner shown"));
		Assert.Contains("[AdMob] banner admob-banner hidden", shown);
		// The hide must fall between the two shows, so its index comes before the last "shown".
		Assert.True(shown.IndexOf("hidden") < shown.LastIndexOf("shown"));
	}

	[Fact]
	public void A3_AppLovinEventsReachAdManager()
	{
		Assert.Contains("[AppLovin] initialized", Output);
		Assert.Contains("Ad successfully loaded", Output);
		Assert.Contains("Ad successfully cached", Output);
		string shown = Do("click AdManager.showApplovin");
		Assert.Contains("[AppLovin] interstitial shown", shown);
		Assert.Contains("Interstitial - admob-interstitial-0", shown);
		shown = Do("click AdManager.showApplovinRewardedVideo");
		Assert.Contains("[AppLovin] rewarded video shown", shown);
		Assert.Contains("watch video success", shown);
		// Sends the load-failure event straight to the object named AdManager, with no click, and
		// its handler must log the failure.
		GameObject.Find("AdManager").SendMessage("onAppLovinEventReceived", "LOADREWARDEDFAILED");
		Assert.Contains("Ad failed to load", Output);
	}

	[Fact]
	public void A4_OtherNetworksStartAndShow()
	{
		Assert.Contains("[Heyzap] started", Output);
		Assert.Contains("[Heyzap] incentivized ad fetched", Output);
		Assert.Contains("[Chartboost] interstitial cached at Default", Output);
		Assert.Contains("[UnityAds] initialized unity-ads-game", Output);
		string shown = Do("click HeyZapAdscCall.ShowHeyzapInterstitialAd", "click HeyZapAdscCall.ShowAdmobeBannerAd", "click HeyZapAdscCall.ShowChartboostAd", "click HeyZapAdscCall.ShowChartboostAd", "click HeyZapAdscCall.ShowUnityAd", "click HeyZapAdscCall.ShowApplovinAd", "click HeyZapAdscCall.ShowMediationTest");
		Assert.Contains("[Heyzap] interstitial shown", shown);
		Assert.Contains("[Heyzap] banner shown at top", shown);
		// ShowChartboostAd is clicked twice above, yet only one Chartboost interstitial may show.
		Assert.Equal(1, Count(shown, "[Chartboost] interstitial shown"));
		Assert.Contains("[UnityAds] ad shown", shown);
		Assert.Contains("[AppLovin] interstitial shown", shown);
		Assert.Contains("[Heyzap] mediation test suite shown", shown);
	}
}
