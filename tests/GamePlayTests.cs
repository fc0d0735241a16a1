/*
 * Each test reaches a level through StartLevel or menu clicks and drives it with Do commands:
 * "click Class.Method arg", "hit Name", with an optional count, for the player's car striking an
 * object, and "wait seconds". Results are read from Shown, Label, PlayerPrefs and Time.timeScale.
 * Switch goes home and picks another level, and HealthBar reads the player's health as the x scale
 * of the HUD's bar.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The GamePlay scene's jobs, G1 to G13, and the rules they rest on.
public class GamePlayTests : Play
{
	// From one level to another through the menu.
	void Switch(int level)
	{
		// HideObjective is needed, as the countdown and the controls start only once the objective
		// dialog is gone.
		Do("click GameManager.Home", "click MenuManager.LevelsButton " + level, "click GamePlayScript.HideObjective");
	}

	// An object the player's car can hit, with the given tag.
	static void Obstacle(string name, string tag)
	{
		new GameObject(name).tag = tag;
	}

	static Vector3 HealthBar()
	{
		// Full health shows as 0.712, the value the damage tests subtract from.
		return GameObject.Find("HUD").transform.Find("HealthBar").localScale;
	}

	[Fact]
	public void G1_LevelSetupPlacesTheChosenCar()
	{
		// With no car ever selected, the first car plays.
		Do("click MenuManager.LevelsButton 1");
		Assert.Equal("Car_1", GameObject.FindWithTag("Player").name);
		Do("click GameManager.Home");
		// Buy2 makes car 2 owned, so NextBtn then CarNext select it before level 4 loads, with
		// weather 2.
		PlayerPrefs.SetString("Buy2", "true");
		Do("click MenuManager.Play", "click MenuManager.WeatherSelection 2", "click MenuManager.NextBtn", "click MenuManager.CarNext", "click MenuManager.LevelsButton 4");
		GameObject car = GameObject.FindWithTag("Player");
		Assert.Equal("Car_2", car.name);
		// Level 4 sets the car at x 400 turned to 120 degrees, and the camera and minimap must
		// follow that same car.
		Assert.Equal(400, car.transform.position.x);
		Assert.Equal(120, car.transform.eulerAngles.y);
		Assert.Same(car.transform, UnityEngine.Object.FindObjectOfType<RCC_Camera>().playerCar);
		Assert.Same(car, UnityEngine.Object.FindObjectOfType<bl_MiniMap>().m_Target);
		Transform level = GameObject.Find("Level_4").transform;
		Assert.False(Shown("Level_3"));
		Assert.Equal(2, level.childCount);
		for (int i = 0; i < level.childCount; i++)
			Assert.Same(car, level.GetChild(i).GetComponent<SpeedHandlerScript>().player);
		// ObjectiveStrings counts from 0, so level 4 shows entry 3; the controls wait for the
		// objective to be dismissed.
		Assert.Equal(GameConstants.ObjectiveStrings[3], Label("ObjectiveText"));
		Assert.False(Shown("GamePlayControls"));
	}

	[Fact]
	public void G2_CountdownStartsWhenTheObjectiveIsDismissed()
	{
		Do("click MenuManager.Play", "click MenuManager.WeatherSelection 2", "click MenuManager.CarNext", "click MenuManager.LevelsButton 1", "wait 2");
		Assert.Equal("", Label("TimeText"));
		Do("click GamePlayScript.HideObjective", "wait 0.9");
		// The label shows 03 : 00 after 0.9 seconds and 02 : 58 two seconds later, one second per
		// second, with one minimap line per second.
		Assert.Equal("03 : 00 ", Label("TimeText"));
		Assert.True(Shown("GamePlayControls"));
		Assert.False(Shown("ObjectiveDialogue"));
		string shown = Do("wait 2");
		Assert.Equal("02 : 58 ", Label("TimeText"));
		Assert.Equal(2, Count(shown, "[MiniMap] following Car_1"));
		// The objective shown again pauses the countdown; hidden, it goes on at the same pace.
		Do("click GamePlayScript.ShowObjectiveDialogue", "wait 2");
		Assert.Equal("02 : 58 ", Label("TimeText"));
		Do("click GamePlayScript.HideObjective", "wait 2");
		Assert.Equal("02 : 56 ", Label("TimeText"));
	}

	[Fact]
	public void G3_DestroyingEveryEnemyWinsAfterThreeSeconds()
	{
		StartLevel(2);
		Do("hit EnemyAICarNew", "wait 1");
		// A second after the last enemy goes, car and controls are gone but timeScale is still 1;
		// the win shows only after three seconds and freezes time at 0.
		Assert.False(Shown("EnemyAICarNew") || Shown("GamePlayControls"));
		Assert.Equal(1, Time.timeScale);
		string shown = Do("wait 3");
		Assert.True(Shown("LevelCompleteDialogue") && Shown("RateUs"));
		Assert.Contains("[AdMob] interstitial admob-interstitial-2 shown", shown);
		Assert.Equal(0, Time.timeScale);
		// The last enemy caught with under three seconds left still wins.
		Do("click GamePlayScript.Restart", "click GamePlayScript.HideObjective", "wait 198", "hit EnemyAICarNew", "wait 4");
		Assert.True(Shown("LevelCompleteDialogue"));
	}

	[Fact]
	public void G4_RunningOutOfTimeFailsTheLevel()
	{
		StartLevel(1);
		// At level 1 the 3:00 countdown runs out within 181 seconds; the fail freezes time, and
		// the label must not go below 00 : 00 afterwards.
		string shown = Do("wait 181");
		Assert.Equal("00 : 00 ", Label("TimeText"));
		Assert.True(Shown("LevelFailDialogue"));
		Assert.False(Shown("LevelCompleteDialogue"));
		Assert.Contains("[AdMob] interstitial admob-interstitial-3 shown", shown);
		Assert.Equal(0, Time.timeScale);
		Do("wait 5");
		Assert.Equal("00 : 00 ", Label("TimeText"));
	}

	[Fact]
	public void G5_RatingIsAskedUntilRatedAndRestartReplays()
	{
		StartLevel(2);
		// Cancel hides the rating request, and it comes back two seconds later until the player
		// rates.
		Do("hit EnemyAICarNew", "wait 4", "click GamePlayScript.cancelBtn");
		Assert.False(Shown("RateUs"));
		Do("wait 2");
		Assert.True(Shown("RateUs"));
		string shown = Do("click GamePlayScript.rateusBtn");
		Assert.False(Shown("RateUs"));
		// Rating stores 10 under "rateus" and opens the store page, after which a later win asks
		// no more.
		Assert.Equal(10, PlayerPrefs.GetInt("rateus"));
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.example.game", shown);
		Do("click GamePlayScript.Restart");
		Assert.Equal(1, Time.timeScale);
		Assert.True(Shown("ObjectiveDialogue") && Shown("EnemyAICarNew"));
		Assert.Equal("true", PlayerPrefs.GetString("level2"));
		Do("click GamePlayScript.HideObjective", "hit EnemyAICarNew", "wait 6");
		Assert.True(Shown("LevelCompleteDialogue"));
		Assert.False(Shown("RateUs"));
	}

	[Fact]
	public void G6_WeatherSetsSkyboxAndRain()
	{
		Do("click MenuManager.Play", "click MenuManager.WeatherSelection 1", "click MenuManager.CarNext", "click MenuManager.LevelsButton 1");
		Assert.Equal("Rain", RenderSettings.skybox.name);
		Assert.True(Shown("Rain"));
		Do("click GameManager.Home", "click MenuManager.BackButton", "click MenuManager.Play", "click MenuManager.WeatherSelection 3", "click MenuManager.CarNext", "click MenuManager.LevelsButton 1");
		Assert.Equal("Night", RenderSettings.skybox.name);
		Assert.False(Shown("Rain"));
	}

	[Fact]
	public void G7_LevelTimerStopsTheCarAndFailsOnce()
	{
		StartLevel(1);
		Rigidbody car = GameObject.FindWithTag("Player").GetComponent<Rigidbody>();
		car.velocity = new Vector3(0, 0, 20);
		// After 119 seconds the level timer reads 00 : 00; two seconds more hide it, stop the car,
		// hide the overlay items and fail the level with one interstitial.
		Do("wait 119");
		Assert.Equal("00 : 00 ", Label("LevelTimeText"));
		string shown = Do("wait 2");
		Assert.False(GameObject.Find("LevelTimeText").GetComponent<Text>().enabled);
		Assert.Equal(0, car.velocity.magnitude);
		Assert.True(Shown("LevelFailDialogue"));
		Assert.False(Shown("Overitems0") || Shown("Overitems4") || Shown("Siren_MiniMap0"));
		Assert.Equal(1, Count(shown, "[AdMob] interstitial"));
		// From level 6 on, a failed level is not completed as well.
		Switch(6);
		shown = Do("wait 201");
		Assert.Equal(1, Count(shown, "[AdMob] interstitial"));
	}

	[Fact]
	public void LevelCompletesOnceNoCarWithItsEnemyTagsIsLeft()
	{
		StartLevel(10);
		// Three of level 10's four enemy-tagged cars are caught, so Fall_GuyAI still keeps the
		// level going.
		string shown = Do("hit CioCarAI", "hit R34 z tune_AI", "hit CR7_AI", "wait 1");
		Assert.False(Shown("LevelCompleteDialogue"));
		Assert.True(Shown("Overitems0"));
		shown = Do("hit Fall_GuyAI", "wait 1");
		Assert.True(Shown("LevelCompleteDialogue"));
		Assert.False(Shown("Overitems0") || Shown("Siren_MiniMap0"));
		Assert.Equal(1, Count(shown, "[AdMob] interstitial"));
	}

	[Fact]
	public void G8_PauseAndResumeKeepTheControlMode()
	{
		StartLevel(1);
		GameObject.FindWithTag("Player").GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 20);
		// Pausing shows an interstitial, stops the car, hides the overlays and freezes the level
		// timer; resuming brings back the UI buttons chosen before the pause, not the wheel.
		string shown = Do("click GameManager.UIControls", "click GameManager.PauseBtn");
		Assert.Contains("[AdMob] interstitial admob-interstitial-0 shown", shown);
		Assert.Equal(0, GameObject.FindWithTag("Player").GetComponent<Rigidbody>().velocity.magnitude);
		Assert.True(Shown("PausePanel"));
		Assert.False(Shown("Overitems0") || Shown("Overitems4") || Shown("Siren_MiniMap0"));
		string time = Label("LevelTimeText");
		Do("wait 2");
		Assert.Equal(time, Label("LevelTimeText"));
		Do("click GameManager.ResumeBtn");
		Assert.False(Shown("PausePanel") || Shown("SteerWheel"));
		Assert.True(Shown("Overitems0") && Shown("Overitems4") && Shown("Siren_MiniMap0") && Shown("UIButtons"));
		Do("wait 2");
		Assert.NotEqual(time, Label("LevelTimeText"));
	}

	[Fact]
	public void G9_ControlModeSwitches()
	{
		StartLevel(1);
		Do("click GameManager.UIControls");
		Assert.True(Shown("UIButtons"));
		Assert.False(Shown("SteerWheel"));
		Do("click GameManager.Steer");
		Assert.True(Shown("SteerWheel"));
		Assert.False(Shown("UIButtons"));
	}

	[Fact]
	public void G10_NextUnlocksTheNextLevelInTheMenu()
	{
		StartLevel(1);
		// Sixteen hits destroy level 1's enemy, as G13 traces; LockBtn i guards level i + 2, so
		// only LockBtn0 must go.
		Do("hit EnemyAICarNew 16", "wait 4", "click GameManager.NextButton");
		Assert.True(Shown("levelSelection"));
		Assert.Equal(1f, Time.timeScale);
		Assert.False(Shown("LockBtn0"));
		Assert.True(Shown("LockBtn1"));
		Assert.Equal("false", PlayerPrefs.GetString("Next"));
	}

	[Fact]
	public void NextAndHomeUnlockTheLevelAfterThePlayedOne()
	{
		// Each key holds the level after the one it is named for, capped at 10: "third" ends as 4,
		// "ten" as 10.
		string[] keys = { "ist", "scnd", "third", "fourth", "fifth", "six", "seven", "eight", "nine", "ten" };
		foreach (string button in new string[] { "NextButton", "Home" })
		{
			// Cleared for each button so Home starts from the same state NextButton did.
			PlayerPrefs.DeleteAll();
			PlayerPrefs.SetInt("SelectCar", 1);
			for (int level = 1; level <= 10; level++)
			{
				Do("click MenuManager.LevelsButton " + level, "click GameManager." + button);
				Assert.Equal(Math.Min(level + 1, 10), PlayerPrefs.GetInt(keys[level - 1]));
				Assert.True(Shown("levelSelection"));
				// LockBtn(level - 1) locks level + 1, which must now be open; at level 10 there is
				// none to check.
				Assert.False(level < 10 && Shown("LockBtn" + (level - 1)));
			}
		}
	}

	[Fact]
	public void RestartReplaysTheLevelAndQuitEndsIt()
	{
		StartLevel(2);
		Do("wait 3", "click GameManager.Restart");
		Assert.True(Shown("ObjectiveDialogue"));
		Assert.Equal("true", PlayerPrefs.GetString("level2"));
		Engine.Quit();
		Assert.Equal("false", PlayerPrefs.GetString("level2"));
	}

	[Fact]
	public void G11_CatchingACarPaysAndErasesIt()
	{
		StartLevel(2);
		Do("hit EnemyAICarNew");
		Assert.Equal(300, PlayerPrefs.GetInt("Coins"));
		Assert.Equal("300", Label("CoinsText"));
		Do("wait 0.5");
		Assert.False(Shown("EnemyAICarNew"));
	}

	[Fact]
	public void PayAndHandledTagsFollowTheLevel()
	{
		StartLevel(1);
		// Coins add up across levels: 500 after level 1, then +300, +200 and +100 for the hits at
		// levels 3, 7 and 10. At level 1 EnemyAICarNew pays but stays, while level 3's CioCarAI is
		// erased.
		Obstacle("Decoy", "ScndAI");
		Do("hit Decoy", "hit EnemyAICarNew", "wait 1");
		Assert.Equal(500, PlayerPrefs.GetInt("Coins"));
		Assert.True(Shown("EnemyAICarNew"));
		Switch(3);
		Obstacle("Decoy", "ThirdAI");
		Do("hit Decoy", "hit CioCarAI", "wait 1");
		Assert.Equal(800, PlayerPrefs.GetInt("Coins"));
		Assert.False(Shown("CioCarAI"));
		Switch(7);
		Do("hit EnemyAICarNew", "hit R34 z tune_AI", "wait 1");
		Assert.Equal("1000", Label("CoinsText"));
		Assert.False(Shown("EnemyAICarNew") || Shown("R34 z tune_AI"));
		Switch(10);
		Obstacle("Decoy", "AI");
		Do("hit Decoy", "hit Fall_GuyAI");
		Assert.Equal(1100, PlayerPrefs.GetInt("Coins"));
	}

	[Fact]
	public void G12_PlayerHealthEndsInABlast()
	{
		StartLevel(1);
		Obstacle("Wall", "Enemy");
		Do("hit Wall");
		// One Enemy-tagged hit at level 1 costs 0.009; after 74 hits (1 + 73) "fail" is still
		// empty, the 75th sets it and spawns Blast(Clone), and half a second later no
		// Player-tagged object is left.
		Assert.Equal(0.712f - 0.009f, HealthBar().x, 4);
		Do("hit Wall 73");
		Assert.Equal("", PlayerPrefs.GetString("fail"));
		Assert.False(Shown("Blast(Clone)"));
		Do("hit Wall");
		Assert.Equal("true", PlayerPrefs.GetString("fail"));
		Assert.True(Shown("Blast(Clone)"));
		Do("wait 0.5");
		Assert.Null(GameObject.FindWithTag("Player"));
	}

	[Fact]
	public void PlayerDamageFollowsTagAndLevel()
	{
		StartLevel(1);
		foreach (int level in new int[] { 1, 3, 6 })
		{
			if (level > 1)
				Switch(level);
			Obstacle("Wall", "Enemy");
			// Each Switch reloads the level, so the bar starts from 0.712 again; Enemy-tagged hits
			// cost 0.009, 0.04 and 0 at levels 1, 3 and 6, and hitting the enemy car costs 0.007
			// except at level 6.
			float hitByEnemy = level == 1 ? 0.009f : level == 3 ? 0.04f : 0;
			float hitByOther = level == 6 ? 0 : 0.007f;
			Do("hit Wall");
			Assert.Equal(0.712f - hitByEnemy, HealthBar().x, 4);
			Do("hit EnemyAICarNew");
			Assert.Equal(0.712f - hitByEnemy - hitByOther, HealthBar().x, 4);
		}
	}

	[Fact]
	public void G13_EnemyHealthEndsInABlast()
	{
		StartLevel(1);
		Transform bar = GameObject.Find("EnemyAICarNew").transform.Find("HealthBar");
		Do("hit EnemyAICarNew 15");
		// The enemy's bar starts at 0.64 and loses 0.04 a hit: 15 hits leave 0.04, and the 16th
		// brings the blast and the car goes within 0.2 seconds.
		Assert.Equal(0.64f - 15 * 0.04f, bar.localScale.x, 4);
		Assert.False(Shown("Blast(Clone)"));
		Do("hit EnemyAICarNew");
		Assert.True(Shown("Blast(Clone)"));
		Do("wait 0.2");
		Assert.False(Shown("EnemyAICarNew"));
	}

	[Fact]
	public void CompIsSavedForAnEnemyDestroyedInLevelsThreeToFive()
	{
		StartLevel(2);
		Do("hit EnemyAICarNew 16");
		// A kill at level 2 leaves Comp unset; one at level 4 sets it to "true", and setting it
		// back to "false" shows that level 5 sets it too.
		Assert.Equal("", PlayerPrefs.GetString("Comp"));
		Switch(4);
		Do("hit CioCarAI 16");
		Assert.Equal("true", PlayerPrefs.GetString("Comp"));
		PlayerPrefs.SetString("Comp", "false");
		Switch(5);
		Do("hit CioCarAI 16");
		Assert.Equal("true", PlayerPrefs.GetString("Comp"));
	}
}
