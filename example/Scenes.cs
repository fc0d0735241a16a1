// The two scenes, built in code as the editor's saved scenes would hold them: the objects, the
// scripts and their public fields. The art is left out; sprites and skyboxes are named blanks.
using UnityEngine;
using UnityEngine.UI;

public class Scenes
{
	// Build index 0.
	public static void MainMenu()
	{
		AdManager ads = Make("AdManager", null, true).AddComponent<AdManager>();
		ads.adMobId = "admob-banner";
		ads.Admobeinter = new string[6];
		for (int i = 0; i < 6; i++)
			ads.Admobeinter[i] = "admob-interstitial-" + i;
		Make("HeyZapAdscCall", null, true).AddComponent<HeyZapAdscCall>().unityAdID = "unity-ads-game";

		MenuManager menu = Make("MenuManager", null, true).AddComponent<MenuManager>();
		menu.MenuButtons = Make("MenuButtons", null, true);
		menu.WeatherSelect = Make("WeatherSelect", null, false);
		menu.CarSelection = Make("CarSelection", null, false);
		menu.Car_1 = Make("Car_1", menu.CarSelection, false);
		menu.Car_2 = Make("Car_2", menu.CarSelection, false);
		menu.Car_3 = Make("Car_3", menu.CarSelection, false);
		menu.Car_4 = Make("Car_4", menu.CarSelection, false);
		menu.NextButton = Make("NextButton", menu.CarSelection, true);
		menu.VideoBtn = Make("VideoBtn", menu.CarSelection, false);
		menu.BuyBtn = Items("BuyBtn", 3, menu.CarSelection);
		menu.CarPrice = Items("CarPrice", 3, menu.CarSelection);
		menu.RewardedDialog = Make("RewardedDialog", null, false);
		menu.Nointernet = Make("Nointernet", null, false);
		menu.levelSelection = Make("levelSelection", null, false);
		menu.LockBtn = Items("LockBtn", 9, menu.levelSelection);
		menu.Loading = Make("Loading", null, false);
		menu.Setting = Make("Setting", null, false);
		Make("On", menu.Setting, true).AddComponent<Image>();
		menu.CoinsText = Label("CoinsText", null);
		menu.SoundOn = new Sprite { name = "SoundOn" };
		menu.SoundOff = new Sprite { name = "SoundOff" };
	}

	// Build index 1.
	public static void GamePlay()
	{
		GameObject hud = Make("HUD", null, true);
		Text timeText = Label("TimeText", hud);
		Text levelTime = Label("LevelTimeText", hud);
		Text coins = Label("CoinsText", hud);
		GameObject healthBar = Make("HealthBar", hud, true);
		healthBar.transform.localScale = new Vector3(0.712f, 0.05f, 1);
		GameObject objective = Make("ObjectiveDialogue", hud, false);
		Text objectiveText = Label("ObjectiveText", objective);
		GameObject controls = Make("GamePlayControls", hud, true);
		GameObject steerWheel = Make("SteerWheel", controls, true);
		GameObject buttons = Make("UIButtons", controls, false);
		GameObject[] overitems = Items("Overitems", 5, hud);
		foreach (GameObject item in overitems)
			item.SetActive(true);
		GameObject pausePanel = Make("PausePanel", hud, false);
		GameObject fail = Make("LevelFailDialogue", hud, false);
		GameObject complete = Make("LevelCompleteDialogue", hud, false);
		GameObject rateUs = Make("RateUs", hud, false);
		GameObject blast = Make("Blast", null, false);

		GameObject players = Make("Players", null, true);
		GameObject[] sirens = new GameObject[4];
		for (int i = 0; i < 4; i++)
		{
			GameObject car = Make("Car_" + (i + 1), players, false);
			car.tag = "Player";
			car.AddComponent<Rigidbody>();
			car.AddComponent<RCC_CarControllerV3>();
			car.AddComponent<PoliceCaught>().CoinsText = coins;
			Heath_Check health = car.AddComponent<Heath_Check>();
			health.health = healthBar;
			health.GameFail = fail;
			health.Blast = blast;
			sirens[i] = Make("Siren_MiniMap" + i, car, true);
		}

		// Level N's enemies, in this order; level 10 has no "AI" car.
		string[] names = { "EnemyAICarNew", "CioCarAI", "R34 z tune_AI", "CR7_AI", "Fall_GuyAI" };
		string[] tags = { "AI", "ScndAI", "ThirdAI", "FourthAI", "FifthAI" };
		GameObject levels = Make("Levels", null, true);
		for (int n = 1; n <= 10; n++)
		{
			GameObject level = Make("Level_" + n, Make("Level" + n, levels, false), true);
			int first = n == 10 ? 1 : 0;
			for (int e = first; e < first + GameConstants.NumberOfEnemies[n - 1]; e++)
			{
				GameObject car = Make(names[e], level, true);
				car.tag = tags[e];
				car.transform.localPosition = new Vector3(20 * e, 0, 60);
				car.AddComponent<Rigidbody>();
				GameObject bar = Make("HealthBar", car, true);
				bar.transform.localScale = new Vector3(0.64f, 0.05f, 1);
				if (n == 5)
				{
					New_Health_level5 health = car.AddComponent<New_Health_level5>();
					health.health = bar;
					health.Blast = blast;
					health.CompletePanel = complete;
				}
				else
				{
					New_Health health = car.AddComponent<New_Health>();
					health.health = bar;
					health.Blast = blast;
				}
				car.AddComponent<Enemies_Health>();
				car.AddComponent<EraseEnemy>().enabled = false;
				car.AddComponent<SpeedHandlerScript>();
			}
		}

		GameObject spawnPoints = Make("SpawnPoints", null, true);
		for (int n = 1; n <= 10; n++)
		{
			Transform point = Make("SpawnPoint" + n, spawnPoints, true).transform;
			point.position = new Vector3(100 * n, 0, 0);
			point.eulerAngles = new Vector3(0, 30 * n, 0);
		}
		RCC_Camera mainCamera = Make("Main Camera", null, true).AddComponent<RCC_Camera>();
		bl_MiniMap miniMap = Make("MiniMap", null, true).AddComponent<bl_MiniMap>();
		GameObject rain = Make("Rain", null, false);

		GamePlayScript script = Make("GamePlayScript", null, true).AddComponent<GamePlayScript>();
		script.players = players;
		script.levels = levels;
		script.spwanPoints = spawnPoints;
		script.mainCamera = mainCamera;
		script.TimeText = timeText;
		script.ObjectiveText = objectiveText;
		script.playerMap = miniMap;
		script.LevelFailDialogue = fail;
		script.LevelCompleteDialogue = complete;
		script.ObjectiveDialogue = objective;
		script.GamePlayControls = controls;
		script.RateUs = rateUs;
		script.gameurl = "https://play.google.com/store/apps/details?id=com.example.game";

		GameManager manager = Make("GameManager", null, true).AddComponent<GameManager>();
		manager.Overitems = overitems;
		manager.Siren_MiniMap = sirens;
		manager.Complete = complete;
		manager.PausePanel = pausePanel;
		manager.GameFail = fail;
		manager.SteerWheel = steerWheel;
		manager.UIButtons = buttons;
		manager.Rain = rain;
		manager.TimeText = levelTime;
		manager.secondSkybox = new Material[4];
		string[] skies = { "Rain", "Day", "Night", "Suny" };
		for (int i = 0; i < 4; i++)
			manager.secondSkybox[i] = new Material { name = skies[i] };
	}

	static GameObject Make(string name, GameObject parent, bool active)
	{
		GameObject go = new GameObject(name);
		if (parent != null)
			go.transform.SetParent(parent.transform);
		go.SetActive(active);
		return go;
	}

	// An array's items, inactive, named with their index.
	static GameObject[] Items(string name, int count, GameObject parent)
	{
		GameObject[] items = new GameObject[count];
		for (int i = 0; i < count; i++)
			items[i] = Make(name + i, parent, false);
		return items;
	}

	static Text Label(string name, GameObject parent)
	{
		Text text = Make(name, parent, true).AddComponent<Text>();
		text.text = "";
		return text;
	}
}
