/*
 * Loads and runs one level. Awake activates the saved car and the current level, moves the car to
 * the matching spawn point, and links it to the camera, the minimap and the SpeedHandlerScript of
 * every child under the level's first child. The countdown starts only when HideObjective runs.
 * Each second it redraws the timer, and at zero GameFail shows the fail dialog and freezes time.
 * Each Enemies_Health.OnDeath event raises a counter; when it equals the level's enemy count,
 * GameComplete runs.
 */
using UnityEngine;
using GoogleMobileAds;
using GoogleMobileAds.Api;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Collections;
using DG.Tweening;

public class GamePlayScript : MonoBehaviour
{
	public GameObject players;
	public GameObject levels;
	public GameObject spwanPoints;
	public RCC_Camera mainCamera;
	public Text TimeText;
	public Text ObjectiveText;
	public bl_MiniMap playerMap;

    private float currentLevelTime;

	public GameObject currentPlayer;
	public GameObject LevelFailDialogue;
	public GameObject LevelCompleteDialogue;
	public GameObject ObjectiveDialogue;
	public GameObject GamePlayControls;

	public GameObject RateUs;
	public string gameurl;
    int enemyCounter;
	IEnumerator countdown;

	private void OnEnable()
	{
		Enemies_Health.OnDeath += deathHandler;
	}

	private void OnDisable()
	{
		Enemies_Health.OnDeath -= deathHandler;
	}

	void deathHandler()
	{
		enemyCounter++;
		// Level numbers are 1-based. Because the test uses ==, deaths after the target count never
		// start GameComplete again.
		if(enemyCounter == GameConstants.NumberOfEnemies[GameConstants.currentLevelNumber - 1])
		{
			GamePlayControls.SetActive(false);
			StopCoroutine(countdown);
			// Controls and the countdown stop at once, but the win dialog waits 3 seconds.
			StartCoroutine(GameComplete(3.0f));
		}
	}

    void Awake()
	{
		Time.timeScale = 1;
		
		// Defaults to car 1 when nothing has been saved. The value is later used as a 1-based
		// child index.
		GameConstants.currentPlayerNumber = PlayerPrefs.GetInt("SelectCar",1);

        enemyCounter = 0;
		// Assigned before ShowObjectiveDialogue, which passes countdown to StopCoroutine.
		countdown = showTime();

		loadLevelData();
		ShowObjectiveDialogue();
		GamePlayControls.SetActive(false);
    }


    private void loadLevelData()
    {
		// The car, the spawn point and the level are each picked by a 1-based child index, so each
		// parent needs at least that many children.
		players.transform.GetChild(GameConstants.currentPlayerNumber-1).gameObject.SetActive(true);
		currentPlayer = players.transform.GetChild(GameConstants.currentPlayerNumber - 1).gameObject;
		mainCamera.playerCar = currentPlayer.transform;
		playerMap.m_Target = currentPlayer;

		currentPlayer.transform.position = spwanPoints.transform.GetChild(GameConstants.currentLevelNumber-1).transform.position;
		currentPlayer.transform.eulerAngles = spwanPoints.transform.GetChild(GameConstants.currentLevelNumber - 1).transform.eulerAngles;

		levels.transform.GetChild(GameConstants.currentLevelNumber-1).gameObject.SetActive(true);

		GameObject lvl = levels.transform.GetChild(GameConstants.currentLevelNumber - 1).gameObject;
		// Only direct children of the level's first child count as enemies, and each one must
		// carry a SpeedHandlerScript.
		int enemies = lvl.transform.GetChild(0).childCount;

		for(int i=0; i<enemies; i++)
        {
			lvl.transform.GetChild(0).GetChild(i).GetComponent<SpeedHandlerScript>().player = currentPlayer;
		}

		currentLevelTime = GameConstants.timeLevelVise[GameConstants.currentLevelNumber - 1];
		ObjectiveText.text = GameConstants.ObjectiveStrings[GameConstants.currentLevelNumber - 1];
    }

    public void ShowObjectiveDialogue()
	{
		ObjectiveDialogue.SetActive(true);
		StopCoroutine(countdown);
	}

	public void HideObjective()
    {
		ObjectiveDialogue.SetActive(false);
		// A new enumerator is stored so that later StopCoroutine calls target the tick that is
		// actually running.
		StartCoroutine(countdown = showTime());
		GamePlayControls.SetActive(true);
		StartCoroutine(setMap());
	}

    /// <summary>
    /// Each tick starts the next one and keeps it in countdown, which ShowObjectiveDialogue and the win stop.
    /// </summary>
    IEnumerator showTime()
	{
		yield return new WaitForSeconds(1f);
		Timer();
		// The display is drawn before the decrement. With 60 seconds, the first tick shows "01 :
		// 00" and then leaves 59.
		currentLevelTime--;
		if (currentLevelTime <= 0)
		{
			currentLevelTime = 0f;
			Timer();
			StopCoroutine(showTime());
			GameFail();
		}
		else
		{
			StartCoroutine(countdown = showTime());
		}
	}

	void Timer()
	{
		// For 125 seconds, minutes = 2 and seconds = 125 − 120 = 5, giving "02 : 05 ".
		int minutes = Mathf.FloorToInt(currentLevelTime / 60f);
		int seconds = Mathf.FloorToInt(currentLevelTime - minutes * 60);

		TimeText.text = string.Format("{0:00} : {1:00} ", minutes, seconds);
	}

    void GameFail()
	{
		GamePlayControls.SetActive(false);

		LevelFailDialogue.SetActive(true);
		AdManager.Instance.ShowAdMobInterstitial();
		// A time scale of 0 pauses scaled-time waits. Restart resets it to 1 before reloading.
		Time.timeScale = 0f;
	}

	public void Restart()
    {
		Time.timeScale = 1f;
		SceneManager.LoadSceneAsync("GamePlay");
	}
	IEnumerator setMap()
    {
		yield return new WaitForSeconds(2.0f);
		playerMap.Dummy();
		yield return new WaitForSeconds(1f);
		playerMap.Dummy();
	}
	IEnumerator GameComplete(float delay)
	{
		yield return new WaitForSeconds(delay);

		// Makes the car's Rigidbody kinematic, so physics forces no longer move the car.
		currentPlayer.GetComponent<Rigidbody>().isKinematic = true;

		GamePlayControls.SetActive(false);
		if (PlayerPrefs.GetInt("rateus") == 0)
		{
			RateUs.SetActive(true);
		}

		LevelCompleteDialogue.SetActive(true);

		AdManager.Instance.ShowAdMobInterstitial();

		// Started before time is frozen, and it waits in real time, so it still runs after the
		// freeze.
		StartCoroutine(showRate());

		Time.timeScale = 0f;
	}

	IEnumerator showRate()
	{
		yield return new WaitForSecondsRealtime(2f);
		if (PlayerPrefs.GetInt("rateus") == 0)
		{
			RateUs.SetActive(true);
		}
	}


	public void rateusBtn()
	{
		RateUs.SetActive(false);
		// Any nonzero value stops the prompt from reappearing, because both checks compare the
		// value with 0.
		PlayerPrefs.SetInt("rateus", 10);
		Application.OpenURL(gameurl);
	}
	public void cancelBtn()
	{
		RateUs.SetActive(false);
	}
}
