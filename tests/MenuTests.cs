/*
 * Tests save values in PlayerPrefs, reopen the game with Engine.Quit and Program.Start where the
 * menu must read them, then click through the menu with Do and check Shown, Label and PlayerPrefs.
 * OnSprite reads the sprite name of the settings panel's "On" image, which tracks the sound
 * setting. On the car screens the shown Car_n is the current car, and VideoBtn, CarPrice and
 * BuyBtn(n - 2) appear for a car not yet owned.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The menu's jobs, M1 to M9, and the rules they rest on.
public class MenuTests : Play
{
	static string OnSprite()
	{
		return Object.FindObjectOfType<MenuManager>().Setting.transform.Find("On").GetComponent<Image>().sprite.name;
	}

	[Fact]
	public void M1_OpeningTheMenuShowsTheSavedState()
	{
		PlayerPrefs.SetInt("Coins", 1234);
		PlayerPrefs.SetInt("ist", 2);
		PlayerPrefs.SetInt("third", 4);
		PlayerPrefs.SetString("Next", "true");
		PlayerPrefs.SetInt("SOUND", 0);
		// Reopening must show the saved coins and unlock levels 2 and 4 ("ist" 2, "third" 4) but
		// not 3, open straight to level selection because Next was "true", and reset Next to
		// "false".
		Engine.Quit();
		Program.Start();
		Assert.Equal("1234", Label("CoinsText"));
		Assert.False(Shown("LockBtn0"));
		Assert.True(Shown("LockBtn1"));
		Assert.False(Shown("LockBtn2"));
		Assert.True(Shown("levelSelection"));
		Assert.False(Shown("MenuButtons"));
		Assert.Equal("false", PlayerPrefs.GetString("Next"));
		Assert.True(AudioListener.pause);
		Assert.Equal("SoundOff", OnSprite());
	}

	[Fact]
	public void LockButtonsFollowEachUnlockedLevel()
	{
		string[] keys = { "ist", "scnd", "third", "fourth", "fifth", "six", "seven", "eight", "nine" };
		for (int i = 0; i < 9; i++)
			PlayerPrefs.SetInt(keys[i], i + 2);
		Engine.Quit();
		Program.Start();
		for (int i = 0; i < 9; i++)
			Assert.False(Object.FindObjectOfType<MenuManager>().LockBtn[i].activeSelf);
		// "ist" and "scnd" unlock only at their exact value, the others from it on.
		PlayerPrefs.SetInt("ist", 3);
		PlayerPrefs.SetInt("third", 9);
		Engine.Quit();
		Program.Start();
		// "ist" at 3 misses its exact value 2, so LockBtn0 shows again; "third" at 9 is above 4
		// and still unlocks.
		Assert.True(Object.FindObjectOfType<MenuManager>().LockBtn[0].activeSelf);
		Assert.False(Object.FindObjectOfType<MenuManager>().LockBtn[2].activeSelf);
	}

	[Fact]
	public void M2_SoundButtonFlipsSound()
	{
		Assert.Equal("SoundOn", OnSprite());
		Assert.False(AudioListener.pause);
		Do("click MenuManager.SoundButtonClick");
		// The default 1 would be returned for a missing key, so reading 0 proves SOUND was saved.
		Assert.Equal(0, PlayerPrefs.GetInt("SOUND", 1));
		Assert.True(AudioListener.pause);
		Assert.Equal("SoundOff", OnSprite());
		Do("click MenuManager.SoundButtonClick");
		Assert.Equal(1, PlayerPrefs.GetInt("SOUND"));
		Assert.False(AudioListener.pause);
		Assert.Equal("SoundOn", OnSprite());
	}

	[Fact]
	public void M3_PlayThenWeatherOpensCarSelection()
	{
		Do("click MenuManager.Play");
		Assert.True(Shown("WeatherSelect"));
		Assert.False(Shown("MenuButtons"));
		Do("click MenuManager.WeatherSelection 3");
		Assert.Equal("Night", PlayerPrefs.GetString("Weather"));
		Assert.False(Shown("WeatherSelect"));
		Assert.True(Shown("Car_1"));
		Assert.Equal(1, PlayerPrefs.GetInt("SelectCar"));
	}

	[Fact]
	public void M4_NextAndPreviousStepThroughTheCarsShowingOwnedAndLockedOnes()
	{
		PlayerPrefs.SetString("Buy3", "true");
		Do("click MenuManager.Play", "click MenuManager.WeatherSelection 2", "click MenuManager.NextBtn");
		Assert.True(Shown("Car_2"));
		Assert.True(Shown("CarPrice0") && Shown("BuyBtn0") && Shown("VideoBtn"));
		Assert.False(Shown("NextButton"));
		// An unowned car is saved under "Car"; owned Car_3, from Buy3, becomes SelectCar and
		// offers NextButton.
		Assert.Equal(2, PlayerPrefs.GetInt("Car"));
		Do("click MenuManager.NextBtn");
		Assert.True(Shown("Car_3") && Shown("NextButton"));
		Assert.False(Shown("Car_2") || Shown("VideoBtn") || Shown("CarPrice0"));
		Assert.Equal(3, PlayerPrefs.GetInt("SelectCar"));
		Do("click MenuManager.PreviousBtn", "click MenuManager.PreviousBtn");
		Assert.True(Shown("Car_1"));
		// Previous from car 1 wraps to car 4, and Next from car 4 wraps to car 1.
		Do("click MenuManager.PreviousBtn");
		Assert.True(Shown("Car_4") && Shown("BuyBtn2"));
		Do("click MenuManager.NextBtn");
		Assert.True(Shown("Car_1"));
	}

	[Fact]
	public void PreviousCyclesFourThreeTwoOneAndNextCrossesBack()
	{
		PlayerPrefs.SetString("Buy4", "true");
		Do("click MenuManager.Play", "click MenuManager.WeatherSelection 2");
		// From car 1, Previous gives 4, 3, 2, 1, 4, 3 and each Next steps one back up; VideoBtn
		// shows only on cars 2 and 3, as Buy4 makes car 4 owned.
		string[] buttons = { "Previous", "Previous", "Previous", "Previous", "Previous", "Previous", "Next", "Previous", "Previous", "Next", "Previous", "Previous", "Next", "Previous" };
		int[] cars = { 4, 3, 2, 1, 4, 3, 4, 3, 2, 3, 2, 1, 2, 1 };
		for (int press = 0; press < buttons.Length; press++)
		{
			Do("click MenuManager." + buttons[press] + "Btn");
			for (int i = 1; i <= 4; i++)
				Assert.Equal(i == cars[press], Shown("Car_" + i));
			Assert.Equal(cars[press] == 2 || cars[press] == 3, Shown("VideoBtn"));
		}
	}

	[Fact]
	public void M5_BuyingACarSpendsItsPrice()
	{
		PlayerPrefs.SetInt("Coins", 5500);
		Do("click MenuManager.Play", "click MenuManager.WeatherSelection 2", "click MenuManager.NextBtn", "click MenuManager.NextBtn");
		// Car 3 takes 5000 of the 5500 coins, leaving 500, and becomes owned and selected; 500 is
		// not enough for car 4, so the video offer opens instead and Buy4 stays unset.
		Do("click MenuManager.BuyCar 3");
		Assert.Equal(500, PlayerPrefs.GetInt("Coins"));
		Assert.Equal("true", PlayerPrefs.GetString("Buy3"));
		Assert.Equal(3, PlayerPrefs.GetInt("SelectCar"));
		Assert.True(Shown("NextButton"));
		Assert.False(Shown("BuyBtn1"));
		Do("click MenuManager.NextBtn", "click MenuManager.BuyCar 4");
		Assert.Equal(500, PlayerPrefs.GetInt("Coins"));
		Assert.True(Shown("RewardedDialog"));
		Assert.False(Shown("Car_4"));
		Assert.Equal("", PlayerPrefs.GetString("Buy4"));
	}

	[Fact]
	public void M6_RewardedVideoUnlocksTheLockedCarShown()
	{
		Do("click MenuManager.Play", "click MenuManager.WeatherSelection 2");
		foreach (int car in new int[] { 4, 3, 2 })
		{
			// Each pass steps back one car from 1 to 4, 3 and 2, and the rewarded video unlocks
			// and selects it; BuyBtn(car - 2) is its buy button.
			string shown = Do("click MenuManager.PreviousBtn", "click MenuManager.BuyCar " + car, "click MenuManager.RewardedVideo");
			Assert.Contains("[AppLovin] rewarded video shown", shown);
			Assert.Equal("true", PlayerPrefs.GetString("Buy" + car));
			Assert.Equal(car, PlayerPrefs.GetInt("SelectCar"));
			Assert.True(Shown("Car_" + car) && Shown("NextButton"));
			Assert.False(Shown("VideoBtn") || Shown("RewardedDialog") || Shown("BuyBtn" + (car - 2)));
		}
	}

	[Fact]
	public void OfflineVideoShowsNoInternetThenTheCarAgain()
	{
		Do("click MenuManager.Play", "click MenuManager.WeatherSelection 2", "click MenuManager.NextBtn", "click MenuManager.NextBtn");
		// With the network off the video gives way to Nointernet, which stays past 3.5 seconds and
		// is gone by 4, bringing back Car_3 still unbought.
		Do("click MenuManager.BuyCar 3", "net off", "click MenuManager.RewardedVideo");
		Assert.True(Shown("Nointernet"));
		Assert.False(Shown("RewardedDialog") || Shown("Car_3"));
		Do("wait 3.5");
		Assert.True(Shown("Nointernet"));
		Do("wait 0.5");
		Assert.False(Shown("Nointernet"));
		Assert.True(Shown("Car_3"));
		Assert.Equal("", PlayerPrefs.GetString("Buy3"));
	}

	[Fact]
	public void M7_ChoosingALevelLoadsGamePlay()
	{
		Do("click MenuManager.Play", "click MenuManager.WeatherSelection 2", "click MenuManager.CarNext");
		Assert.True(Shown("levelSelection"));
		Assert.False(Shown("CarSelection") || Shown("Car_1"));
		// Level 3 shows a Heyzap interstitial, saves Level 3 and level3 "true", and shows
		// GamePlayScript with MenuManager gone.
		string shown = Do("click MenuManager.LevelsButton 3");
		Assert.Contains("[Heyzap] interstitial shown", shown);
		Assert.Equal(3, PlayerPrefs.GetInt("Level"));
		Assert.Equal(3, GameConstants.currentLevelNumber);
		Assert.True(Shown("GamePlayScript"));
		Assert.False(Shown("MenuManager"));
		Assert.Equal("true", PlayerPrefs.GetString("level3"));
	}

	[Fact]
	public void M8_SettingsAndBackShowTheirAds()
	{
		string shown = Do("click MenuManager.SettingButton");
		Assert.True(Shown("Setting"));
		Assert.Contains("[AdMob] interstitial admob-interstitial-0 shown", shown);
		shown = Do("click MenuManager.BackButton");
		Assert.False(Shown("Setting"));
		Assert.True(Shown("MenuButtons"));
		Assert.Contains("[Heyzap] interstitial shown", shown);
	}

	[Fact]
	public void M9_LinksOpenAndEscapeQuits()
	{
		string shown = Do("click MenuManager.OpenLink 1", "click MenuManager.OpenLink 2", "click MenuManager.OpenLink 3", "click MenuManager.OpenLink 4", "click MenuManager.OpenLink 5");
		Assert.Equal(5, Count(shown, "OpenURL https://"));
		Assert.Contains("OpenURL https://twitter.com/ExampleStudio", shown);
		// Command returns true after a plain wait and false after Escape, which ends the run from
		// the menu.
		Assert.True(Program.Command("wait 1"));
		Assert.False(Program.Command("key Escape"));
	}
}
