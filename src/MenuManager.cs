/*
 * Drives the main menu. The menu buttons open weather choice, which opens a car carousel; its Next
 * button opens level selection, which loads scene 1. Choices and progress are kept in PlayerPrefs:
 * Coins, SOUND, Weather, SelectCar, Level, the Buy2 to Buy4 ownership flags and the per-level
 * unlock keys. NextBtn and PreviousBtn share the carousel position in carCounter. When a locked
 * car is shown, its number is written to "Car", and Nointer and the rewarded-video handler read
 * that key to decide which car to re-show or unlock.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MenuManager : MonoBehaviour
{
	/// <summary>
	/// Set to the live component in Awake. This is what Instance returns.
	/// </summary>
	public static MenuManager instance = null;
	public GameObject levelSelection , Nointernet ;
	public GameObject WeatherSelect, MenuButtons , Loading;
	public GameObject Setting;
	public GameObject CarSelection , Car_1 , Car_2 , Car_3 , Car_4 , NextButton , VideoBtn , RewardedDialog;
	public Sprite SoundOff , SoundOn;
	/// <summary>
	/// LockBtn[0] to LockBtn[8] are each hidden in Awake once their progress key reaches its
	/// threshold.
	/// </summary>
	public GameObject[] levelimage , LockBtn;
	/// <summary>
	/// CarPrice and BuyBtn are indexed by car number minus two: entry 0 is car 2 and entry 2 is car
	/// 4. Car 1 has no entry.
	/// </summary>
	public GameObject[] CarPrice;
	public GameObject[] BuyBtn;
	/// <summary>
	/// Carousel position. Values 1 to 3 are cars 1 to 3 reached by Next, and -1 to -3 are cars 3, 2
	/// and 1 reached by Previous. 0 stands for car 4 (or nothing yet), because landing on car 4
	/// from either direction resets the counter to 0.
	/// </summary>
	int carCounter;
	public Text CoinsText;

	public int adid ;
	/// <summary>
	/// Returns the object registered in Awake. It constructs one with new only while nothing is
	/// registered.
	/// </summary>
	public static MenuManager Instance
	{
		get
		{
			if(instance == null)
				instance = new MenuManager () ;
			return instance ;
		}
	}

	/// <summary>
	/// The reward handler is attached only while this component is enabled; OnDisable detaches it.
	/// </summary>
	void OnEnable()
	{
		AdManager.OnVideoWatched += WatchVideoRewardHere;
	}
	
	void OnDisable()
	{
		AdManager.OnVideoWatched -= WatchVideoRewardHere;
	}
	void Awake()
	{
		instance = this;
		     carCounter = 0;
			// A "Next" value of "true" opens level selection directly instead of the main buttons.
			// The flag is cleared at once, so only one menu load does this.
			if(PlayerPrefs.GetString ("Next") == "true")
			{
			  levelSelection.SetActive(true);
			  MenuButtons.SetActive(false);
			  CarSelection.SetActive(false);
			  PlayerPrefs.SetString ("Next" , "false");
			}
			// GetInt yields 0 for a key never saved, so a new player sees 0 coins.
			CoinsText.text =  ""+ PlayerPrefs.GetInt ("Coins");

			// The first two unlocks need exact values (2 and 3), while the rest use at-least
			// tests. For example, "third" stored as 5 still hides LockBtn[2], but "ist" stored as
			// 3 leaves LockBtn[0] shown.
			if(PlayerPrefs.GetInt ("ist") == 2)
			{
				LockBtn[0].SetActive(false);
			}
			else
			{
				LockBtn[0].SetActive(true);
			}
			if(PlayerPrefs.GetInt ("scnd") == 3)
			{
				LockBtn[1].SetActive(false);
			}
			else
			{
				LockBtn[1].SetActive(true);
			}
			if(PlayerPrefs.GetInt ("third") >= 4)
			{
				LockBtn[2].SetActive(false);
			}
			else
			{
				LockBtn[2].SetActive(true);
			}
			if(PlayerPrefs.GetInt ("fourth") >= 5)
			{
				LockBtn[3].SetActive(false);
			}
			else
			{
				LockBtn[3].SetActive(true);
			}
			if(PlayerPrefs.GetInt ("fifth") >= 6)
			{
				LockBtn[4].SetActive(false);
			}
			else
			{
				LockBtn[4].SetActive(true);
			}
			if(PlayerPrefs.GetInt ("six") >= 7)
			{
				LockBtn[5].SetActive(false);
			}
			else
			{
				LockBtn[5].SetActive(true);
			}
			if(PlayerPrefs.GetInt ("seven") >= 8)
			{
				LockBtn[6].SetActive(false);
			}
			else
			{
				LockBtn[6].SetActive(true);
			}
			if(PlayerPrefs.GetInt ("eight") >= 9)
			{
				LockBtn[7].SetActive(false);
			}
			else
			{
				LockBtn[7].SetActive(true);
			}
			if(PlayerPrefs.GetInt ("nine") >= 10)
			{
				LockBtn[8].SetActive(false);
			}
			else
			{
				LockBtn[8].SetActive(true);
			}

			
	}
	/// <summary>
	/// Escape quits from whichever menu panel is open.
	/// </summary>
	void Update () 
	{
	if(Input.GetKeyDown(KeyCode.Escape))
		        {
			       Application.Quit();
		       }
	}
	/// <summary>
	/// SOUND defaults to 1, so a first launch has audio on. The child named "On" under Setting gets
	/// the matching sprite.
	/// </summary>
	void Start () 
	{
	
	if(PlayerPrefs.GetInt ("SOUND" , 1) == 0 )
		{
			AudioListener.pause = true;
			Setting.transform.Find("On").GetComponent<Image>().sprite = SoundOff;
		}
		else
		{
			AudioListener.pause = false;
			Setting.transform.Find("On").GetComponent<Image>().sprite = SoundOn;
		}
	}
	
public void Play()
	{
      
		WeatherSelect.SetActive(true);
		MenuButtons.SetActive(false);
	}

	/// <summary>
	/// Flips SOUND between 1 and 0 and sets AudioListener.pause, which pauses or resumes all audio
	/// at once.
	/// </summary>
	public void SoundButtonClick()
	{
		if(PlayerPrefs.GetInt ("SOUND" , 1) == 1)
		{
			print("Of");
			PlayerPrefs.SetInt ("SOUND" , 0);
			AudioListener.pause = true;
			Setting.transform.Find("On").GetComponent<Image>().sprite = SoundOff;
		}
		else
		{
			print("ON");
			PlayerPrefs.SetInt ("SOUND" , 1);
			AudioListener.pause = false;
			Setting.transform.Find("On").GetComponent<Image>().sprite = SoundOn;
		}
	}

	/// <summary>
	/// Ids 2, 3 and 4 cost 3000, 5000 and 6000 coins; any other id does nothing. For example, with
	/// 4000 coins, id 2 leaves 1000 and sets Buy2, while id 3 opens the rewarded dialog instead.
	/// </summary>
	public void BuyCar(int id)
	{
		if(id == 2)
		{
			if(PlayerPrefs.GetInt("Coins") >= 3000)
			{
				NextButton.SetActive(true);
				PlayerPrefs.SetInt("SelectCar" , 2);
				PlayerPrefs.SetString("Buy2" , "true");
				PlayerPrefs.SetInt("Coins" , PlayerPrefs.GetInt ("Coins") - 3000);
				BuyBtn[2].SetActive(false);
				BuyBtn[1].SetActive(false);
				BuyBtn[0].SetActive(false);
				
			}
			else 
			{
				// When coins are short, the dialog replaces the car preview, so cars 2 to 4 are
				// hidden. Nointer or the reward handler shows the car again.
				print("RewardDialog");
				RewardedDialog.SetActive(true);
				Car_2.SetActive(false);
                Car_3.SetActive(false);
                Car_4.SetActive(false);
			}
		}
		
		if(id == 3)
		{
			if(PlayerPrefs.GetInt("Coins") >= 5000)
			{
				NextButton.SetActive(true);
				PlayerPrefs.SetInt("SelectCar" , 3);
				PlayerPrefs.SetString("Buy3" , "true");
				PlayerPrefs.SetInt("Coins" , PlayerPrefs.GetInt ("Coins") - 5000);
				BuyBtn[2].SetActive(false);
				BuyBtn[1].SetActive(false);
				BuyBtn[0].SetActive(false);
			   
			}
			else
			{
				RewardedDialog.SetActive(true);
				Car_2.SetActive(false);
                Car_3.SetActive(false);
                Car_4.SetActive(false);
			}
		}
		if(id == 4)
		{
			if(PlayerPrefs.GetInt("Coins") >= 6000)
			{
				NextButton.SetActive(true);
				PlayerPrefs.SetInt("SelectCar" , 4);
				PlayerPrefs.SetString("Buy4" , "true");
				PlayerPrefs.SetInt("Coins" , PlayerPrefs.GetInt ("Coins") - 6000);
				BuyBtn[2].SetActive(false);
				BuyBtn[1].SetActive(false);
				BuyBtn[0].SetActive(false);
				
			}
			else
			{
				RewardedDialog.SetActive(true);
				Car_2.SetActive(false);
                Car_3.SetActive(false);
                Car_4.SetActive(false);

			}
		}
	}
	/// <summary>
	/// Only carrier data or local area network reachability counts as online.
	/// </summary>
	public void RewardedVideo()
	{
        if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork ||
            Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
        {
            print("Net Availabale");
            AdManager.Instance.showApplovinRewardedVideo();
		}
        else
        {
            print("Net Not Availabale");
            // When offline, the dialog closes, car selection reopens and Nointer hides the notice
            // later.
            Nointernet.SetActive(true);
            RewardedDialog.SetActive(false);
            CarSelection.SetActive(true);
            StartCoroutine(Nointer());
        }
	}
	
	/// <summary>
	/// Waits 4 seconds of scaled time, then hides the notice and re-shows the car named in "Car",
	/// which BuyCar hid when it opened the dialog.
	/// </summary>
	IEnumerator Nointer()
	{
		yield return new WaitForSeconds(4);
		Nointernet.SetActive(false);
		if(PlayerPrefs.GetInt("Car") == 2)
			{
				print("lock 2");
				Car_2.SetActive(true);
			}
			
			if(PlayerPrefs.GetInt("Car") == 3)
			{
				print("lock 3");
				Car_3.SetActive(true);
			}
			if(PlayerPrefs.GetInt("Car") == 4)
			{
				print("lock 4");
				Car_4.SetActive(true);
			}
		
	}
	/// <summary>
	/// Maps 1 to Rain, 2 to Day, 3 to Night and 4 to Suny, and only those values switch panels. The
	/// tail runs for any value, so the carousel always restarts on car 1 with carCounter 1 and
	/// SelectCar 1.
	/// </summary>
	public void WeatherSelection(int weath)
	{
		if(weath == 1)
		{
			PlayerPrefs.SetString("Weather" , "Rain");
		    CarSelection.SetActive(true);
		    WeatherSelect.SetActive(false);
			
		}
		if(weath == 2)
		{
			PlayerPrefs.SetString("Weather" , "Day");
		    CarSelection.SetActive(true);
		    WeatherSelect.SetActive(false);
			
		}
		if(weath == 3)
		{
			PlayerPrefs.SetString("Weather" , "Night");
		    CarSelection.SetActive(true);
		    WeatherSelect.SetActive(false);
			
		}
		if(weath == 4)
		{
			PlayerPrefs.SetString("Weather" , "Suny");
		    CarSelection.SetActive(true);
		    WeatherSelect.SetActive(false);
			
		}
		Car_1.SetActive(true);
		BuyBtn[0].SetActive(false);
		BuyBtn[1].SetActive(false);
		BuyBtn[2].SetActive(false);
		PlayerPrefs.SetInt("SelectCar" , 1);
		carCounter = 1;
	}
	/// <summary>
	/// Returns to the main buttons from any sub panel and hides every car, then requests an
	/// interstitial.
	/// </summary>
	public void BackButton()
	{
	    CarSelection.SetActive(false);
		WeatherSelect.SetActive(false);
		Setting.SetActive(false);
		levelSelection.SetActive(false);
		Car_1.SetActive(false);
		Car_2.SetActive(false);
		Car_3.SetActive(false);
		Car_4.SetActive(false);
		MenuButtons.SetActive(true);
        HeyZapAdscCall.Instance.ShowHeyzapInterstitialAd();
	}
	public void SettingButton()
	{
	   Setting.SetActive(true);
        Instance.adid = 0;
        AdManager.Instance.ShowAdMobInterstitial();
	}
	/// <summary>
	/// Nothing is saved here, because SelectCar was already written when an owned car was shown,
	/// and Next is visible only for owned cars.
	/// </summary>
	public void CarNext()
	{
		levelSelection.SetActive(true);
		CarSelection.SetActive(false);
		MenuButtons.SetActive(false);
		Car_1.SetActive(false);
		Car_2.SetActive(false);
		Car_3.SetActive(false);
		Car_4.SetActive(false);
		BuyBtn[0].SetActive(false);
		BuyBtn[1].SetActive(false);
		BuyBtn[2].SetActive(false);
	}
	
	/// <summary>
	/// Moves forward. A negative counter from PreviousBtn becomes the next car's number by adding
	/// 5: -1 (car 3) gives 4, -2 (car 2) gives 3 and -3 (car 1) gives 2. Otherwise the counter
	/// increments, so 0 (car 4) wraps to 1.
	/// </summary>
	public void NextBtn()
	{
		if(carCounter < 0)
		{
			carCounter += 5;
			print(carCounter);
		}
		else
		{
			print(carCounter);
			carCounter++;
		}
		
		if(carCounter == 1)
		{
			  print("Car 1");
			Car_1.SetActive(true);
			Car_4.SetActive(false);
			Car_2.SetActive(false);
		    Car_3.SetActive(false);
			BuyBtn[0].SetActive(false);
			BuyBtn[1].SetActive(false);
			BuyBtn[2].SetActive(false);
			NextButton.SetActive(true);
			CarPrice[0].SetActive(false);
			CarPrice[1].SetActive(false);
			CarPrice[2].SetActive(false);
			PlayerPrefs.SetInt("SelectCar" , 1);
			VideoBtn.SetActive(false);
		}
		
		// Each block for cars 2 to 4 does one of two things. An owned car is shown with Next and
		// saved to SelectCar. A locked car is shown with its price, buy and video buttons, and its
		// number goes to "Car" for the reward handler.
		if(carCounter == 2)
		{
			if(PlayerPrefs.GetString ("Buy2") == "true")
			{
				print("Car 2");
		    Car_2.SetActive(true);
			Car_1.SetActive(false);
			Car_3.SetActive(false);
			Car_4.SetActive(false);
			NextButton.SetActive(true);
			BuyBtn[0].SetActive(false);
			BuyBtn[1].SetActive(false);
			BuyBtn[2].SetActive(false);
			CarPrice[0].SetActive(false);
			CarPrice[1].SetActive(false);
			CarPrice[2].SetActive(false);
			PlayerPrefs.SetInt("SelectCar" , 2);
			VideoBtn.SetActive(false);
			}
			else
			{
				VideoBtn.SetActive(true);
				NextButton.SetActive(false);
				Car_2.SetActive(true);
			    Car_1.SetActive(false);
			    Car_3.SetActive(false);
			    Car_4.SetActive(false);
				BuyBtn[0].SetActive(true);
			BuyBtn[1].SetActive(false);
			BuyBtn[2].SetActive(false);
			CarPrice[0].SetActive(true);
			PlayerPrefs.SetInt("Car" , 2);

			}
		}
		if(carCounter == 3)
		{
			if(PlayerPrefs.GetString ("Buy3") == "true")
			{
				 print("Car 3");
			NextButton.SetActive(true);
			Car_3.SetActive(true);
			Car_1.SetActive(false);
			Car_2.SetActive(false);
			Car_4.SetActive(false);
			BuyBtn[0].SetActive(false);
			BuyBtn[1].SetActive(false);
			BuyBtn[2].SetActive(false);
			CarPrice[0].SetActive(false);
			CarPrice[1].SetActive(false);
			CarPrice[2].SetActive(false);
			PlayerPrefs.SetInt("SelectCar" , 3);
			VideoBtn.SetActive(false);
			}
			else
			{
				VideoBtn.SetActive(true);
				NextButton.SetActive(false);
				Car_3.SetActive(true);
			    Car_1.SetActive(false);
			    Car_2.SetActive(false);
			    Car_4.SetActive(false);
				BuyBtn[1].SetActive(true);
				BuyBtn[0].SetActive(false);
			    BuyBtn[2].SetActive(false);
			    CarPrice[1].SetActive(true);
			    PlayerPrefs.SetInt("Car" , 3);
			}
		}
		if(carCounter == 4)
		{
			if(PlayerPrefs.GetString ("Buy4") == "true")
			{
			print("Car 4");
			NextButton.SetActive(true);
		    CarSelection.SetActive(true);
			Car_4.SetActive(true);
			Car_3.SetActive(false);
			Car_2.SetActive(false);
			Car_1.SetActive(false);
			BuyBtn[0].SetActive(false);
			BuyBtn[1].SetActive(false);
			BuyBtn[2].SetActive(false);
			CarPrice[0].SetActive(false);
			CarPrice[1].SetActive(false);
			CarPrice[2].SetActive(false);
			PlayerPrefs.SetInt("SelectCar" , 4);
			VideoBtn.SetActive(false);
			// Reset so the next press wraps to car 1 and PreviousBtn steps back to car 3.
			carCounter = 0;
			}
			else
			{
				VideoBtn.SetActive(true);
				NextButton.SetActive(false);
				Car_4.SetActive(true);
			    Car_3.SetActive(false);
			    Car_2.SetActive(false);
			    Car_1.SetActive(false);
			    BuyBtn[2].SetActive(true);
			    BuyBtn[1].SetActive(false);
			    BuyBtn[0].SetActive(false);
				CarPrice[2].SetActive(true);
				PlayerPrefs.SetInt("Car" , 4);
				carCounter = 0;
			}
			
		}
	}
	/// <summary>
	/// Moves back using negative counters. Between calls the counter stays in -3..3, so the
	/// subtraction maps 1, 2 and 3 to -3, -2 and -1, and only the decrement below then takes
	/// effect. For example, on car 2: 2 - 4 = -2, then -3, which shows car 1. On car 1: -3, then
	/// -4, which shows car 4.
	/// </summary>
	public void PreviousBtn()
	{
		if(carCounter > 0)
		{
			carCounter -= 4;
			print(carCounter);
		}
				
		if(carCounter == 1)
		{
			carCounter = -2;
			print(carCounter);
		}
		
		if(carCounter == 2)
		{
			carCounter = -3;
			print(carCounter);
		}
		// The else belongs only to this test, so the decrement runs whenever the counter is not 3
		// at this point.
		if(carCounter == 3)
		{
			carCounter = -4;
			print(carCounter);
		}
		else
			{
				print(carCounter);
				carCounter--;
			}
		
		if(carCounter == -1)
		{
			
			print("Three Enter" + carCounter);
			if(PlayerPrefs.GetString ("Buy3") == "true")
			{
				print("Previous Btn Car 3");
				NextButton.SetActive(true);
				Car_3.SetActive(true);
				Car_4.SetActive(false);
				Car_2.SetActive(false);
				Car_1.SetActive(false);
				BuyBtn[0].SetActive(false);
				BuyBtn[1].SetActive(false);
				BuyBtn[2].SetActive(false);
				CarPrice[0].SetActive(false);
				CarPrice[1].SetActive(false);
				CarPrice[2].SetActive(false);
				PlayerPrefs.SetInt("SelectCar" , 3);
				VideoBtn.SetActive(false);
			}
			else
			{
				NextButton.SetActive(false);
				Car_3.SetActive(true);
				Car_4.SetActive(false);
				Car_2.SetActive(false);
				Car_1.SetActive(false);
				BuyBtn[1].SetActive(true);
				BuyBtn[0].SetActive(false);
				BuyBtn[2].SetActive(false);
				CarPrice[1].SetActive(true);
				PlayerPrefs.SetInt("Car" , 3);
				VideoBtn.SetActive(true);
			}
		}
		
		if(carCounter == -2)
		{
			if(PlayerPrefs.GetString ("Buy2") == "true")
			{
				print("Previous Btn Car 2");
				NextButton.SetActive(true);
				Car_2.SetActive(true);
				Car_4.SetActive(false);
				Car_3.SetActive(false);
				Car_1.SetActive(false);
				BuyBtn[0].SetActive(false);
				BuyBtn[1].SetActive(false);
				BuyBtn[2].SetActive(false);
				CarPrice[0].SetActive(false);
				CarPrice[1].SetActive(false);
				CarPrice[2].SetActive(false);
				PlayerPrefs.SetInt("SelectCar" , 2);
				VideoBtn.SetActive(false);
			}
			else
			{
				NextButton.SetActive(false);
				Car_2.SetActive(true);
				Car_4.SetActive(false);
				Car_3.SetActive(false);
				Car_1.SetActive(false);
				BuyBtn[0].SetActive(true);
				BuyBtn[1].SetActive(false);
				BuyBtn[2].SetActive(false);
				CarPrice[0].SetActive(true);
				PlayerPrefs.SetInt("Car" , 2);
				VideoBtn.SetActive(true);
			}
		}
		if(carCounter == -3)
		{
			print("Previous Btn Car 1");
			NextButton.SetActive(true);
			Car_1.SetActive(true);
			Car_4.SetActive(false);
			Car_3.SetActive(false);
			Car_2.SetActive(false);
			BuyBtn[0].SetActive(false);
			BuyBtn[1].SetActive(false);
			BuyBtn[2].SetActive(false);
			PlayerPrefs.SetInt("SelectCar" , 1);
			CarPrice[0].SetActive(false);
			CarPrice[1].SetActive(false);
			CarPrice[2].SetActive(false);
			VideoBtn.SetActive(false);
		
		}
		// -4 is car 4. Both branches reset the counter to 0, the same value NextBtn leaves on car
		// 4.
		if(carCounter == -4)
		{
			if(PlayerPrefs.GetString ("Buy4") == "true")
			{
				print("Previous Btn Car 4");
				NextButton.SetActive(true);
				Car_4.SetActive(true);
				Car_1.SetActive(false);
				Car_3.SetActive(false);
				Car_2.SetActive(false);
				BuyBtn[0].SetActive(false);
				BuyBtn[1].SetActive(false);
				BuyBtn[2].SetActive(false);
				CarPrice[0].SetActive(false);
				CarPrice[1].SetActive(false);
				CarPrice[2].SetActive(false);
				carCounter = 0 ;
				PlayerPrefs.SetInt("SelectCar" , 4);
				VideoBtn.SetActive(false);
			}
			else
			{
				print(carCounter);
				NextButton.SetActive(false);
				Car_4.SetActive(true);
				Car_1.SetActive(false);
				Car_3.SetActive(false);
				Car_2.SetActive(false);
				BuyBtn[2].SetActive(true);
				BuyBtn[1].SetActive(false);
				BuyBtn[0].SetActive(false);
				CarPrice[2].SetActive(true);
				PlayerPrefs.SetInt("Car" , 4);
				VideoBtn.SetActive(true);
				carCounter = 0;
			}
		}
	}	
	/// <summary>
	/// Requests an interstitial, then, for ids 1 to 10, shows Loading and stores Level. Every id,
	/// in range or not, sets GameConstants.currentLevelNumber and starts loading build index 1
	/// asynchronously.
	/// </summary>
	public void LevelsButton(int id)
	{
        HeyZapAdscCall.Instance.ShowHeyzapInterstitialAd();
        if (id == 1) 
		{
			Loading.SetActive(true);
			PlayerPrefs.SetInt("Level" , 1);

		}
		if (id == 2)
		{
			Loading.SetActive(true);
			PlayerPrefs.SetInt("Level" , 2);
		}
		if (id == 3)
		{
			Loading.SetActive(true);
			PlayerPrefs.SetInt("Level" , 3);
		}
		if (id == 4)
		{
			Loading.SetActive(true);
			PlayerPrefs.SetInt("Level" , 4);
		}
		if (id == 5)
		{
			Loading.SetActive(true);
			PlayerPrefs.SetInt("Level" , 5);
		}
		if (id == 6)
		{
			Loading.SetActive(true);
			PlayerPrefs.SetInt("Level" , 6);
		}
		if (id == 7)
		{
			Loading.SetActive(true);
			PlayerPrefs.SetInt("Level" , 7);
		}
		if (id == 8)
		{
			Loading.SetActive(true);
			PlayerPrefs.SetInt("Level" , 8);
		}
		if (id == 9)
		{
			Loading.SetActive(true);
			PlayerPrefs.SetInt("Level" , 9);
		}
		if (id == 10)
		{
			Loading.SetActive(true);
			PlayerPrefs.SetInt("Level" , 10);
		}
		GameConstants.currentLevelNumber = id ;
		SceneManager.LoadSceneAsync(1);
	}


/// <summary>
/// Values 1 to 5 each open one external store or social page; other values open nothing.
/// </summary>
public void OpenLink(int value) 
	{
	if (value == 1)
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.game");
		if (value == 2) {
			Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en");
		}
		if (value == 3) {
			Application.OpenURL ("https://www.facebook.com/ExampleStudio");
		}
		if (value == 4) {
			Application.OpenURL ("https://plus.google.com/u/1/000000000000000000000");
		}
		if (value == 5) {
			Application.OpenURL ("https://twitter.com/ExampleStudio");
		}
	}


	
	/// <summary>
	/// Runs when AdManager raises OnVideoWatched. It unlocks the car that "Car" names (2 to 4): it
	/// marks the car owned, selects it, shows it and puts Next in place of the buy and video
	/// buttons. Any other stored value changes nothing.
	/// </summary>
	private   void WatchVideoRewardHere()
	{
        Debug.Log("watch video reward here ");
        if (PlayerPrefs.GetInt("Car") == 2)
		{
			print("Unlock 2");
			PlayerPrefs.SetString("Buy2" , "true");
				PlayerPrefs.SetInt("SelectCar" , 2);
			Car_2.SetActive(true);
			BuyBtn[0].SetActive(false);
			NextButton.SetActive(true);
			VideoBtn.SetActive(false);
			RewardedDialog.SetActive(false);
		}
		
		if (PlayerPrefs.GetInt("Car") == 3)
		{
			print("Unlock 3");
			PlayerPrefs.SetString("Buy3" , "true");
				PlayerPrefs.SetInt("SelectCar" , 3);
			Car_3.SetActive(true) ;
			BuyBtn[1].SetActive(false);
			NextButton.SetActive(true);
			VideoBtn.SetActive(false);
			RewardedDialog.SetActive(false);
		}
		if (PlayerPrefs.GetInt("Car") == 4)
		{
			
			print("Unlock 4");
			PlayerPrefs.SetString("Buy4" , "true");
				PlayerPrefs.SetInt("SelectCar" , 4);
			Car_4.SetActive(true);
			BuyBtn[2].SetActive(false);
			NextButton.SetActive(true);
			VideoBtn.SetActive(false);
			RewardedDialog.SetActive(false);
		}
    }
}
