/*
 * Runs one timed level of a car chase scene. It reads the chosen level and weather from
 * PlayerPrefs, counts down that level's timer each frame, and ends the level in failure when time
 * runs out or in completion when the tagged AI targets are gone. Awake marks the current level's
 * "levelN" key "true", and every later check in Update keys off those string flags, so they are
 * the state this scene shares with the menu scene at index 0. Both end paths stop the player car,
 * swap the HUD for a result panel and raise count so the interstitial ad fires once. The button
 * handlers pause, resume, restart or return to scene 0, writing unlock keys and the "Next" flag
 * first.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameManager : MonoBehaviour {

	public GameObject[] levels; // Temporary Goals
	/// <summary>
	/// Needs at least five entries, because the fail, complete and pause paths hide indices 0 to 4
	/// and ResumeBtn shows them again.
	/// </summary>
	public GameObject[] Overitems;//Pause button and others
	/// <summary>
	/// Needs at least four entries, one per selectable car. PauseBtn and ResumeBtn pick the entry
	/// at SelectCar minus one, while the end paths hide all four.
	/// </summary>
	public GameObject[] Siren_MiniMap;//Siren for MiniMap
	public GameObject[]  PlayerCars;//Cars for player
	public GameObject Complete; //Complete Panel
	public GameObject PausePanel;//PausePanel
	public GameObject GameFail; //GameFail Panel
	public GameObject SteerWheel;//Controls wiht steering wheel example
	public GameObject UIButtons; //Controls with UI Buttons
	public GameObject Rain; //For weatherType rain

	/// <summary>
	/// Static, so the value survives scene loads. Awake sets it from the Weather key and skyboxOn
	/// reads it: 0 to 3 for Rain, Day, Night and Suny.
	/// </summary>
	public static int weatherIndex=0; //For Change weather conditions

	/// <summary>
	/// Shared by the fail and completion paths. Each end event adds one, and only the event that
	/// brings it to exactly 1 shows the ad and sets isPaused. It starts at 0 in Awake on every
	/// scene load.
	/// </summary>
	private float count; // For Greater than 1 after game completion
	public Text TimeText; // For Time
	/// <summary>
	/// Steer and UIControls keep steer and btns mutually exclusive, and PauseBtn and ResumeBtn
	/// re-apply whichever one is set. If neither button was used, both stay false and the control
	/// objects keep their scene state.
	/// </summary>
	private bool steer; // For controls with steering
	private bool btns; // For controls with UI Buttons (Left,Right,Reverse,ForWard)
	/// <summary>
	/// While true, Update skips the whole timer and completion block, so the countdown freezes at
	/// its current value.
	/// </summary>
	private bool isPaused=false; // For Paused and unpaused

	/// <summary>
	/// Indexed by weatherIndex in skyboxOn, so it needs at least four materials for indices 0 to 3.
	/// </summary>
	public Material[] secondSkybox; // skybox Materials

	/// <summary>
	/// Seconds per level. Each counts down only while its "levelN" key is "true". None is reset
	/// here, so a fresh value comes only from reloading the scene.
	/// </summary>
	private float time_1=120f;//Total Time for Level 1
	private float time_2=160f;//Total Time for Level 2
	private float time_3=160f;//Total Time for Level 3
	private float time_4=150f;//Total Time for Level 4
	private float time_5=170f;//Total Time for Level 5
	private float time_6=200f;//Total Time for Level 6
	private float time_7=250f;//Total Time for Level 7
	private float time_8=250f;//Total Time for Level 8
	private float time_9=190f;//Total Time for Level 9
	private float time_10=225f;//Total Time for Level 10


	/// <summary>
	/// Must run before the first Update, since Update reads the flag written here to decide which
	/// timer and completion check are live.
	/// </summary>
	void Awake(){
		count = 0; //For Count less than (top free ads ) 2
		// Builds the key from the Level int, so Level 3 gives "level3" set to "true".
		PlayerPrefs.SetString ("level" + PlayerPrefs.GetInt ("Level"), "true"); //the level being played runs its timer

		// The four weather checks are independent ifs on the same key. If Weather holds none of
		// these strings, weatherIndex keeps its static value from an earlier scene, no skybox is
		// set here and Rain keeps its scene state.
		if (PlayerPrefs.GetString ("Weather") == "Rain") { //Rain weather type
			// Rain is turned on only in this branch; each of the other three branches turns it
			// off.
			Rain.SetActive (true); //rain particle system ative
			weatherIndex = 0; //rain skyboz
			skyboxOn(); //rainy skybox call

			print ("Rain");
		}
		if (PlayerPrefs.GetString ("Weather") == "Day") {//Day weather type
			weatherIndex = 1;
			skyboxOn ();

			print ("Day");
			Rain.SetActive(false);
		}
		if (PlayerPrefs.GetString ("Weather") == "Night") {//Night weather type
			weatherIndex = 2;
			skyboxOn ();

			print ("Night");
			Rain.SetActive(false);
		}
		if (PlayerPrefs.GetString ("Weather") == "Suny") {//Suny weather type
			weatherIndex=3;
			skyboxOn ();

			print ("Suny");
			Rain.SetActive(false);
		}

	} //end

	//Skybox materials what to call depends on user selecting weather type
	public void skyboxOn () { //shows current skybox just pass the index number to change weathers
		// Maps weatherIndex 0 to 3 onto the secondSkybox element with the same index. The value 4,
		// or any other value, leaves RenderSettings.skybox unchanged. Public, so a caller can set
		// weatherIndex and call this to switch the sky.
		if (weatherIndex == 0) {
			print ("Ist Rain SkyBox");
			RenderSettings.skybox = secondSkybox [0];
		} else if (weatherIndex == 1) {
			print ("Ist Day SkyBox");
			RenderSettings.skybox = secondSkybox [1];
		} else if (weatherIndex == 2) {
			print ("Ist Night SkyBox");
			RenderSettings.skybox = secondSkybox [2];
		} else if (weatherIndex == 3) {
			print ("Ist Suny SkyBox");
			RenderSettings.skybox = secondSkybox [3];
		} else if (weatherIndex == 4) {
		}
	}//end

	/// <summary>
	/// Runs every frame. The ten timer blocks and then the ten completion blocks are all plain ifs,
	/// so each level whose flag is "true" is processed. isPaused is read only at the top, so an end
	/// event that sets it still lets the remaining blocks run in that same frame.
	/// </summary>
	void Update (){
		if (!isPaused) { //For pause and ununpaused game 
			// Level 1 timer. The same pattern repeats below for levels 2 to 10, each with its own
			// time field.
			if (PlayerPrefs.GetString ("level1") == "true") {
				
				time_1 -= Time.deltaTime;//TimerCountDown for Level 1

				// With time_1 at 125.7, minutes = floor(2.095) = 2 and seconds = floor(125.7 -
				// 120) = 5, which is shown as "02 : 05 ".
				int minutes = Mathf.FloorToInt (time_1 / 60F);
				int seconds = Mathf.FloorToInt (time_1 - minutes * 60);

				TimeText.text = string.Format ("{0:00} : {1:00} ", minutes, seconds);
				// The text is written before this check. On the frame the time drops below zero it
				// can hold a negative reading, for example -0.02 gives minutes -1 and seconds 59,
				// and the next step disables TimeText.
				if (time_1 <= 0) {//Timer Countdown immidetly cut off to fail referring to game
					// Zeroes the velocity of the first RCC_CarControllerV3 found. The scene must
					// contain one with a Rigidbody, or this line throws a null reference.
					FindObjectOfType<RCC_CarControllerV3>().GetComponent<Rigidbody>().velocity = new Vector3(0,0,0);//CarBreak
					TimeText.enabled = false;
					GameFail.SetActive (true);//GameFail Panel Active
					Overitems [0].SetActive (false);
					Overitems [1].SetActive (false);
					Overitems [2].SetActive (false);
					Overitems [3].SetActive (false);
					Overitems [4].SetActive (false);
					Siren_MiniMap[0].SetActive(false);
					Siren_MiniMap[1].SetActive(false);
					Siren_MiniMap[2].SetActive(false);
					Siren_MiniMap[3].SetActive(false);
					// Once the time is at or below zero this block repeats every frame until
					// isPaused stops Update. count keeps rising, so only the frame that reaches 1
					// sets ad id 3, shows the interstitial and pauses.
					count++;
					if (count == 1) {
						MenuManager.Instance.adid = 3;
						AdManager.Instance.ShowAdMobInterstitial (); //showing FreeAdd one time only when game is fail(using count)
						PlayerPrefs.SetString ("fail", "false");//Fail string just it will be false when user get back to iitial stage

						// Stops Update from the next frame on. The completion blocks below still
						// run in this frame.
						isPaused = true;
					}
				}
			} //end

			// Same as level 1 with time_2, which starts at 160 seconds and shows "02 : 40 " on the
			// first frame.
			if (PlayerPrefs.GetString ("level2") == "true") {
				time_2 -= Time.deltaTime;
				int minutes = Mathf.FloorToInt (time_2 / 60F);
				int seconds = Mathf.FloorToInt (time_2 - minutes * 60);

				TimeText.text = string.Format ("{0:00} : {1:00} ", minutes, seconds);
				if (time_2 <= 0) {
					FindObjectOfType<RCC_CarControllerV3>().GetComponent<Rigidbody>().velocity = new Vector3(0,0,0);
					TimeText.enabled = false;

					GameFail.SetActive (true);
					Overitems [0].SetActive (false);
					Overitems [1].SetActive (false);
					Overitems [2].SetActive (false);
					Overitems [3].SetActive (false);
					Overitems [4].SetActive (false);
					Siren_MiniMap[0].SetActive(false);
					Siren_MiniMap[1].SetActive(false);
					Siren_MiniMap[2].SetActive(false);
					Siren_MiniMap[3].SetActive(false);

					count++;
					if (count == 1) {
						MenuManager.Instance.adid = 3;
						AdManager.Instance.ShowAdMobInterstitial ();
						PlayerPrefs.SetString ("fail", "false");

						isPaused = true;
					}
				}
			}

			// Level 3 also prints to the log every frame while its timer runs. Levels 4 and 10 do
			// the same.
			if (PlayerPrefs.GetString ("level3") == "true") {
				time_3 -= Time.deltaTime;
				print ("Level 3");
				int minutes = Mathf.FloorToInt (time_3 / 60F);
				int seconds = Mathf.FloorToInt (time_3 - minutes * 60);

				TimeText.text = string.Format ("{0:00} : {1:00} ", minutes, seconds);
				if (time_3 <= 0) {
					FindObjectOfType<RCC_CarControllerV3>().GetComponent<Rigidbody>().velocity = new Vector3(0,0,0);
					TimeText.enabled = false;

					GameFail.SetActive (true);
					Overitems [0].SetActive (false);
					Overitems [1].SetActive (false);
					Overitems [2].SetActive (false);
					Overitems [3].SetActive (false);
					Overitems [4].SetActive (false);
					Siren_MiniMap[0].SetActive(false);
					Siren_MiniMap[1].SetActive(false);
					Siren_MiniMap[2].SetActive(false);
					Siren_MiniMap[3].SetActive(false);

					count++;
					if (count == 1) {
						MenuManager.Instance.adid = 3;
						AdManager.Instance.ShowAdMobInterstitial ();
						PlayerPrefs.SetString ("fail", "false");

						isPaused = true;
					}
				}
			}

			if (PlayerPrefs.GetString ("level4") == "true") {
				print ("Level 4");
				time_4 -= Time.deltaTime;
				int minutes = Mathf.FloorToInt (time_4 / 60F);
				int seconds = Mathf.FloorToInt (time_4 - minutes * 60);

				TimeText.text = string.Format ("{0:00} : {1:00} ", minutes, seconds);
				if (time_4 <= 0) {
					FindObjectOfType<RCC_CarControllerV3>().GetComponent<Rigidbody>().velocity = new Vector3(0,0,0);
					TimeText.enabled = false;

					GameFail.SetActive (true);
					Overitems [0].SetActive (false);
					Overitems [1].SetActive (false);
					Overitems [2].SetActive (false);
					Overitems [3].SetActive (false);
					Overitems [4].SetActive (false);
					Siren_MiniMap[0].SetActive(false);
					Siren_MiniMap[1].SetActive(false);
					Siren_MiniMap[2].SetActive(false);
					Siren_MiniMap[3].SetActive(false);

					count++;
					if (count == 1) {
						MenuManager.Instance.adid = 3;
						AdManager.Instance.ShowAdMobInterstitial ();
						PlayerPrefs.SetString ("fail", "false");

						isPaused = true;
					}
				}
			}

			if (PlayerPrefs.GetString ("level5") == "true") {
				time_5 -= Time.deltaTime;
				int minutes = Mathf.FloorToInt (time_5 / 60F);
				int seconds = Mathf.FloorToInt (time_5 - minutes * 60);

				TimeText.text = string.Format ("{0:00} : {1:00} ", minutes, seconds);
				if (time_5 <= 0) {
					FindObjectOfType<RCC_CarControllerV3>().GetComponent<Rigidbody>().velocity = new Vector3(0,0,0);
					TimeText.enabled = false;

					GameFail.SetActive (true);
					Overitems [0].SetActive (false);
					Overitems [1].SetActive (false);
					Overitems [2].SetActive (false);
					Overitems [3].SetActive (false);
					Overitems [4].SetActive (false);
					Siren_MiniMap[0].SetActive(false);
					Siren_MiniMap[1].SetActive(false);
					Siren_MiniMap[2].SetActive(false);
					Siren_MiniMap[3].SetActive(false);

					count++;
					if (count == 1) {

						MenuManager.Instance.adid = 3;
						AdManager.Instance.ShowAdMobInterstitial ();
						PlayerPrefs.SetString ("fail", "false");

						isPaused = true;
					}
				}
			}

			if (PlayerPrefs.GetString ("level6") == "true") {
				time_6 -= Time.deltaTime;
				int minutes = Mathf.FloorToInt (time_6 / 60F);
				int seconds = Mathf.FloorToInt (time_6 - minutes * 60);

				TimeText.text = string.Format ("{0:00} : {1:00} ", minutes, seconds);
				if (time_6 <= 0) {
					FindObjectOfType<RCC_CarControllerV3>().GetComponent<Rigidbody>().velocity = new Vector3(0,0,0);
					TimeText.enabled = false;

					GameFail.SetActive (true);
					Overitems [0].SetActive (false);
					Overitems [1].SetActive (false);
					Overitems [2].SetActive (false);
					Overitems [3].SetActive (false);
					Overitems [4].SetActive (false);
					Siren_MiniMap[0].SetActive(false);
					Siren_MiniMap[1].SetActive(false);
					Siren_MiniMap[2].SetActive(false);
					Siren_MiniMap[3].SetActive(false);

					count++;
					if (count == 1) {

						MenuManager.Instance.adid = 3;
						AdManager.Instance.ShowAdMobInterstitial ();
						PlayerPrefs.SetString ("fail", "false");

						isPaused = true;
					}
				}
			}

			if (PlayerPrefs.GetString ("level7") == "true") {
				time_7 -= Time.deltaTime;
				int minutes = Mathf.FloorToInt (time_7 / 60F);
				int seconds = Mathf.FloorToInt (time_7 - minutes * 60);

				TimeText.text = string.Format ("{0:00} : {1:00} ", minutes, seconds);
				if (time_7 <= 0) {
					FindObjectOfType<RCC_CarControllerV3>().GetComponent<Rigidbody>().velocity = new Vector3(0,0,0);
					TimeText.enabled = false;

					GameFail.SetActive (true);
					Overitems [0].SetActive (false);
					Overitems [1].SetActive (false);
					Overitems [2].SetActive (false);
					Overitems [3].SetActive (false);
					Overitems [4].SetActive (false);
					Siren_MiniMap[0].SetActive(false);
					Siren_MiniMap[1].SetActive(false);
					Siren_MiniMap[2].SetActive(false);
					Siren_MiniMap[3].SetActive(false);

					count++;
					if (count == 1) {

						MenuManager.Instance.adid = 3;
						AdManager.Instance.ShowAdMobInterstitial ();
						PlayerPrefs.SetString ("fail", "false");

						isPaused = true;
					}
				}
			}

			if (PlayerPrefs.GetString ("level8") == "true") {
				time_8 -= Time.deltaTime;
				int minutes = Mathf.FloorToInt (time_8 / 60F);
				int seconds = Mathf.FloorToInt (time_8 - minutes * 60);

				TimeText.text = string.Format ("{0:00} : {1:00} ", minutes, seconds);
				if (time_8 <= 0) {
					FindObjectOfType<RCC_CarControllerV3>().GetComponent<Rigidbody>().velocity = new Vector3(0,0,0);
					TimeText.enabled = false;

					GameFail.SetActive (true);
					Overitems [0].SetActive (false);
					Overitems [1].SetActive (false);
					Overitems [2].SetActive (false);
					Overitems [3].SetActive (false);
					Overitems [4].SetActive (false);
					Siren_MiniMap[0].SetActive(false);
					Siren_MiniMap[1].SetActive(false);
					Siren_MiniMap[2].SetActive(false);
					Siren_MiniMap[3].SetActive(false);

					count++;
					if (count == 1) {

						MenuManager.Instance.adid = 3;
						AdManager.Instance.ShowAdMobInterstitial ();
						PlayerPrefs.SetString ("fail", "false");

						isPaused = true;
					}
				}
			}

			if (PlayerPrefs.GetString ("level9") == "true") {
				time_9 -= Time.deltaTime;
				int minutes = Mathf.FloorToInt (time_9 / 60F);
				int seconds = Mathf.FloorToInt (time_9 - minutes * 60);

				TimeText.text = string.Format ("{0:00} : {1:00} ", minutes, seconds);
				if (time_9 <= 0) {
					FindObjectOfType<RCC_CarControllerV3>().GetComponent<Rigidbody>().velocity = new Vector3(0,0,0);
					TimeText.enabled = false;

					GameFail.SetActive (true);
					Overitems [0].SetActive (false);
					Overitems [1].SetActive (false);
					Overitems [2].SetActive (false);
					Overitems [3].SetActive (false);
					Overitems [4].SetActive (false);
					Siren_MiniMap[0].SetActive(false);
					Siren_MiniMap[1].SetActive(false);
					Siren_MiniMap[2].SetActive(false);
					Siren_MiniMap[3].SetActive(false);

					count++;
					if (count == 1) {

						MenuManager.Instance.adid = 3;
						AdManager.Instance.ShowAdMobInterstitial ();
						PlayerPrefs.SetString ("fail", "false");

						isPaused = true;
					}
				}
			}

			// time_10 starts at 225 seconds: 225 / 60 floors to 3, and 225 - 180 leaves 45, so the
			// display begins at "03 : 45 ".
			if (PlayerPrefs.GetString ("level10") == "true") {
				print ("level 10");
				time_10 -= Time.deltaTime;
				int minutes = Mathf.FloorToInt (time_10 / 60F);
				int seconds = Mathf.FloorToInt (time_10 - minutes * 60);

				TimeText.text = string.Format ("{0:00} : {1:00} ", minutes, seconds);
				if (time_10 <= 0) {
					FindObjectOfType<RCC_CarControllerV3>().GetComponent<Rigidbody>().velocity = new Vector3(0,0,0);
					TimeText.enabled = false;

					GameFail.SetActive (true);
					Overitems [0].SetActive (false);
					Overitems [1].SetActive (false);
					Overitems [2].SetActive (false);
					Overitems [3].SetActive (false);
					Overitems [4].SetActive (false);
					Siren_MiniMap[0].SetActive(false);
					Siren_MiniMap[1].SetActive(false);
					Siren_MiniMap[2].SetActive(false);
					Siren_MiniMap[3].SetActive(false);

					count++;
					if (count == 1) {

						MenuManager.Instance.adid = 3;
						AdManager.Instance.ShowAdMobInterstitial ();
						PlayerPrefs.SetString ("fail", "false");

						isPaused = true;
					}
				}
			}

			// Level 1 completes once no active object tagged AI is left, because FindWithTag
			// returns only active objects. Destroying or deactivating the target therefore counts
			// as clearing it.
			if (PlayerPrefs.GetString ("level1") == "true" &&  GameObject.FindWithTag ("AI") == null) {

				// Completion sets ad id 2 on every frame this block runs, before count is checked.
				// The fail path sets its id only inside the count check.
				MenuManager.Instance.adid = 2;
				print ("Level_1 Complete");
				FindObjectOfType<RCC_CarControllerV3>().GetComponent<Rigidbody>().velocity = new Vector3(0,0,0);

				Complete.SetActive (true);
				Overitems [0].SetActive (false);
				Overitems [1].SetActive (false);
				Overitems [2].SetActive (false);
				Overitems [3].SetActive (false);
				Overitems [4].SetActive (false);
				Siren_MiniMap[0].SetActive(false);
				Siren_MiniMap[1].SetActive(false);
				Siren_MiniMap[2].SetActive(false);
				Siren_MiniMap[3].SetActive(false);
				// If the timer failed earlier in this same frame, count is already 1. Here it
				// becomes 2, so the Complete panel is shown as well but no second ad is requested.
				count++;
				if (count == 1) {
					AdManager.Instance.ShowAdMobInterstitial ();
					isPaused = true;
				}

				// Levels 1 to 3 clear their flag unconditionally, which stops both the timer and
				// this check at once. From level 4 on, the flag is cleared only inside the count
				// == 1 branch.
				PlayerPrefs.SetString ("level1", "false");
			}
				

			// Level 2 also requires an active object named Level_2 and no object tagged ScndAI.
			// The named object ties the check to that level's scene content.
			if (PlayerPrefs.GetString ("level2") == "true" && GameObject.Find ("Level_2") && GameObject.FindWithTag ("AI") == null && GameObject.FindWithTag ("ScndAI") == null) {
				MenuManager.Instance.adid = 2;
				print ("Level_2 Complete");

				count++;
				FindObjectOfType<RCC_CarControllerV3>().GetComponent<Rigidbody>().velocity = new Vector3(0,0,0);

				Complete.SetActive (true);
				Overitems [0].SetActive (false);
				Overitems [1].SetActive (false);
				Overitems [2].SetActive (false);
				Overitems [3].SetActive (false);
				Overitems [4].SetActive (false);
				Siren_MiniMap[0].SetActive(false);
				Siren_MiniMap[1].SetActive(false);
				Siren_MiniMap[2].SetActive(false);
				Siren_MiniMap[3].SetActive(false);

				if (count == 1) {
					print ("count"+count);
					AdManager.Instance.ShowAdMobInterstitial ();
					isPaused = true;
				}

				PlayerPrefs.SetString ("level2", "false");

			}

			// Level 3 repeats the level 2 test with Level_3, and also writes "Comp".
			if (PlayerPrefs.GetString ("level3") == "true" && GameObject.Find ("Level_3") && GameObject.FindWithTag ("AI") == null && GameObject.FindWithTag ("ScndAI") == null) {
				MenuManager.Instance.adid = 2;
				count++;
				Complete.SetActive (true);
				FindObjectOfType<RCC_CarControllerV3>().GetComponent<Rigidbody>().velocity = new Vector3(0,0,0);
				Overitems [0].SetActive (false);
				Overitems [1].SetActive (false);
				Overitems [2].SetActive (false);
				Overitems [3].SetActive (false);
				Overitems [4].SetActive (false);
				Siren_MiniMap[0].SetActive(false);
				Siren_MiniMap[1].SetActive(false);
				Siren_MiniMap[2].SetActive(false);
				Siren_MiniMap[3].SetActive(false);

				// Writes "Comp" as "false". Level 4 does the same; the other levels do not touch
				// it.
				PlayerPrefs.SetString ("Comp","false");
				if (count == 1) {
					print ("count"+count);
					AdManager.Instance.ShowAdMobInterstitial ();
					isPaused = true;
				}

				PlayerPrefs.SetString ("level3", "false");
			}

			// Level 4 tests the Level int for 4 instead of looking for a Level_4 object, and adds
			// ThirdAI to the tags that must be gone.
			if (PlayerPrefs.GetString ("level4") == "true" && PlayerPrefs.GetInt ("Level") == 4 && GameObject.FindWithTag ("AI") == null && GameObject.FindWithTag ("ScndAI") == null && GameObject.FindWithTag ("ThirdAI") == null) {
				MenuManager.Instance.adid = 2;
				count++;
				FindObjectOfType<RCC_CarControllerV3>().GetComponent<Rigidbody>().velocity = new Vector3(0,0,0);
				Complete.SetActive (true);
				Overitems [0].SetActive (false);
				Overitems [1].SetActive (false);
				Overitems [2].SetActive (false);
				Overitems [3].SetActive (false);
				Overitems [4].SetActive (false);
				Siren_MiniMap[0].SetActive(false);
				Siren_MiniMap[1].SetActive(false);
				Siren_MiniMap[2].SetActive(false);
				Siren_MiniMap[3].SetActive(false);

				PlayerPrefs.SetString ("Comp","false");
				if (count == 1) {
					print ("count"+count);
					AdManager.Instance.ShowAdMobInterstitial ();
					isPaused = true;
					// Because this sits inside the count check, "level4" stays "true" if count was
					// already past 1 when the targets were cleared.
					PlayerPrefs.SetString ("level4", "false");
				}
			}

			// Level 5 goes back to a named object, Level_5, and checks the AI, ScndAI and ThirdAI
			// tags.
			if (PlayerPrefs.GetString ("level5") == "true" && GameObject.Find ("Level_5") && GameObject.FindWithTag ("AI") == null && GameObject.FindWithTag ("ScndAI") == null && GameObject.FindWithTag ("ThirdAI") == null) {
				MenuManager.Instance.adid = 2;
				count++;
				FindObjectOfType<RCC_CarControllerV3>().GetComponent<Rigidbody>().velocity = new Vector3(0,0,0);
				Complete.SetActive (true);
				Overitems [0].SetActive (false);
				Overitems [1].SetActive (false);
				Overitems [2].SetActive (false);
				Overitems [3].SetActive (false);
				Overitems [4].SetActive (false);
				Siren_MiniMap[0].SetActive(false);
				Siren_MiniMap[1].SetActive(false);
				Siren_MiniMap[2].SetActive(false);
				Siren_MiniMap[3].SetActive(false);
				if (count == 1) {
					AdManager.Instance.ShowAdMobInterstitial ();
					isPaused = true;
					PlayerPrefs.SetString ("level5", "false");
				}
			}

			// Levels 6 and 7 nest the tag test inside the Level_N object check and need AI through
			// FourthAI to be gone.
			if (PlayerPrefs.GetString ("level6") == "true" && GameObject.Find ("Level_6")) {
				if (GameObject.FindWithTag ("AI") == null && GameObject.FindWithTag ("ScndAI") == null && GameObject.FindWithTag ("ThirdAI") == null && GameObject.FindWithTag ("FourthAI") == null) {
					MenuManager.Instance.adid = 2;
					count++;
					FindObjectOfType<RCC_CarControllerV3>().GetComponent<Rigidbody>().velocity = new Vector3(0,0,0);
					Complete.SetActive (true);
					Overitems [0].SetActive (false);
					Overitems [1].SetActive (false);
					Overitems [2].SetActive (false);
					Overitems [3].SetActive (false);
					Overitems [4].SetActive (false);
					Siren_MiniMap[0].SetActive(false);
					Siren_MiniMap[1].SetActive(false);
					Siren_MiniMap[2].SetActive(false);
					Siren_MiniMap[3].SetActive(false);

					if (count == 1) {
						AdManager.Instance.ShowAdMobInterstitial ();
						isPaused = true;
						PlayerPrefs.SetString ("level6", "false");
					}
				}
			}

			if (PlayerPrefs.GetString ("level7") == "true" && GameObject.Find ("Level_7")) {
				if (GameObject.FindWithTag ("AI") == null && GameObject.FindWithTag ("ScndAI") == null && GameObject.FindWithTag ("ThirdAI") == null && GameObject.FindWithTag ("FourthAI") == null) {
					MenuManager.Instance.adid = 2;
					count++;
					FindObjectOfType<RCC_CarControllerV3>().GetComponent<Rigidbody>().velocity = new Vector3(0,0,0);
					Complete.SetActive (true);
					Overitems [0].SetActive (false);
					Overitems [1].SetActive (false);
					Overitems [2].SetActive (false);
					Overitems [3].SetActive (false);
					Overitems [4].SetActive (false);
					Siren_MiniMap[0].SetActive(false);
					Siren_MiniMap[1].SetActive(false);
					Siren_MiniMap[2].SetActive(false);
					Siren_MiniMap[3].SetActive(false);

					if (count == 1) {
						AdManager.Instance.ShowAdMobInterstitial ();
						isPaused = true;
						PlayerPrefs.SetString ("level7", "false");
					}
				}
			}

			// Levels 8 and 9 add FifthAI, so five tags must all have no active object.
			if (PlayerPrefs.GetString ("level8") == "true" && GameObject.Find ("Level_8")) {
				if (GameObject.FindWithTag ("AI") == null && GameObject.FindWithTag ("ScndAI") == null && GameObject.FindWithTag ("ThirdAI") == null && GameObject.FindWithTag ("FourthAI") == null
					&& GameObject.FindWithTag ("FifthAI") == null) {
					MenuManager.Instance.adid = 2;
					count++;
					FindObjectOfType<RCC_CarControllerV3>().GetComponent<Rigidbody>().velocity = new Vector3(0,0,0);
					Complete.SetActive (true);
					Overitems [0].SetActive (false);
					Overitems [1].SetActive (false);
					Overitems [2].SetActive (false);
					Overitems [3].SetActive (false);
					Overitems [4].SetActive (false);
					Siren_MiniMap[0].SetActive(false);
					Siren_MiniMap[1].SetActive(false);
					Siren_MiniMap[2].SetActive(false);
					Siren_MiniMap[3].SetActive(false);

					if (count == 1) {
						AdManager.Instance.ShowAdMobInterstitial ();
						isPaused = true;
						PlayerPrefs.SetString ("level8", "false");
					}
				}
			}

			if (PlayerPrefs.GetString ("level9") == "true" && GameObject.Find ("Level_9")) {
				if (GameObject.FindWithTag ("AI") == null && GameObject.FindWithTag ("ScndAI") == null && GameObject.FindWithTag ("ThirdAI") == null && GameObject.FindWithTag ("FourthAI") == null
					&& GameObject.FindWithTag ("FifthAI") == null) {
					FindObjectOfType<RCC_CarControllerV3>().GetComponent<Rigidbody>().velocity = new Vector3(0,0,0);
					MenuManager.Instance.adid = 2;
					count++;
					Complete.SetActive (true);
					Overitems [0].SetActive (false);
					Overitems [1].SetActive (false);
					Overitems [2].SetActive (false);
					Overitems [3].SetActive (false);
					Overitems [4].SetActive (false);
					Siren_MiniMap[0].SetActive(false);
					Siren_MiniMap[1].SetActive(false);
					Siren_MiniMap[2].SetActive(false);
					Siren_MiniMap[3].SetActive(false);

					if (count == 1) {
						AdManager.Instance.ShowAdMobInterstitial ();
						isPaused = true;
						PlayerPrefs.SetString ("level9", "false");
					}
				}
			}

			if (PlayerPrefs.GetString ("level10") == "true" && GameObject.Find ("Level_10")) {
				// Level 10 checks ScndAI through FifthAI but not the AI tag, so an object tagged
				// AI does not hold back completion here.
				if (GameObject.FindWithTag ("ScndAI") == null && GameObject.FindWithTag ("ThirdAI") == null && GameObject.FindWithTag ("FourthAI") == null
					&& GameObject.FindWithTag ("FifthAI") == null) {
					MenuManager.Instance.adid = 2;
					count++;
					FindObjectOfType<RCC_CarControllerV3>().GetComponent<Rigidbody>().velocity = new Vector3(0,0,0);
					Complete.SetActive (true);
					Overitems [0].SetActive (false);
					Overitems [1].SetActive (false);
					Overitems [2].SetActive (false);
					Overitems [3].SetActive (false);
					Overitems [4].SetActive (false);
					Siren_MiniMap[0].SetActive(false);
					Siren_MiniMap[1].SetActive(false);
					Siren_MiniMap[2].SetActive(false);
					Siren_MiniMap[3].SetActive(false);

					if (count == 1) {
						AdManager.Instance.ShowAdMobInterstitial ();
						isPaused = true;
						PlayerPrefs.SetString ("level10", "false");
					}
				}
			}


		} //pause
	} //update end

	/// <summary>
	/// Selects the steering wheel scheme. The flags it sets let PauseBtn and ResumeBtn restore the
	/// same scheme later.
	/// </summary>
	public void Steer(){ //Call with Button for having controls with steering wheel
		steer = true; // for direct state for if( Pause is true) for still showing the default controls
		btns = false;// showing again default controls some kind bools are there call only one time other will be false;
		SteerWheel.SetActive (true);
		UIButtons.SetActive (false);
	}//end

	/// <summary>
	/// The counterpart of Steer: it shows the button controls and clears steer.
	/// </summary>
	public void UIControls(){//Controls with UI buttons(Left,Right,Reverse,ForWard)
		btns = true;// for direct state for if( Pause is true) for still showing the default controls
		steer = false;// showing again default controls some kind bools are there call only one time other will be false;
		SteerWheel.SetActive (false);
		UIButtons.SetActive (true);
	}//end

	/// <summary>
	/// Time.timeScale is a global setting that persists across scene loads, so it is set back to 1
	/// before reloading. Reloading the current scene index rebuilds this component with fresh
	/// timers and count at 0.
	/// </summary>
	public void Restart(){//After completion ortimeout restart same game play with free add set first free add after restart
		Time.timeScale = 1.0f;
		MenuManager.Instance.adid = 5;
		Application.LoadLevel (Application.loadedLevel);
		// Runs after the load request in the same call, with ad id 5 set above.
		AdManager.Instance.ShowAdMobInterstitial ();
	}//end

	public void Home (){//for highlight menuPanel highlight menu panel also set second set of free ad System that  menuPanel free add
		MenuManager.Instance.adid = 5;
		Time.timeScale = 1.0f;
		// For Level n this clears "leveln", stores n + 1 under that level's own key, sets Next to
		// "true" and requests scene 0. For example, Level 1 writes ist = 2, Level 9 writes nine =
		// 10 and Level 10 writes ten = 10. Level itself is not changed, so at most one of these
		// ifs matches. If Level is outside 1 to 10, none matches and no scene load is requested.
		if (PlayerPrefs.GetInt ("Level") == 1) { 
			PlayerPrefs.SetString ("level1", "false");
			PlayerPrefs.SetInt ("ist", 2);
			PlayerPrefs.SetString ("Next", "true");//next true
			Application.LoadLevel (0);

		}

		if (PlayerPrefs.GetInt ("Level") == 2) { 
			PlayerPrefs.SetString ("level2", "false");
			PlayerPrefs.SetInt ("scnd", 3);
			PlayerPrefs.SetString ("Next", "true");
			Application.LoadLevel (0);
		}

		if (PlayerPrefs.GetInt ("Level") == 3) {
			PlayerPrefs.SetString ("level3", "false");
			PlayerPrefs.SetInt ("third", 4);
			PlayerPrefs.SetString ("Next", "true");
			Application.LoadLevel (0);
		}

		if (PlayerPrefs.GetInt ("Level") == 4) {
			PlayerPrefs.SetString ("level4", "false");
			PlayerPrefs.SetInt ("fourth", 5);
			PlayerPrefs.SetString ("Next", "true");
			Application.LoadLevel (0);
		}

		if (PlayerPrefs.GetInt ("Level") == 5) {
			
			PlayerPrefs.SetString ("level5", "false");
			PlayerPrefs.SetInt ("fifth", 6);
			PlayerPrefs.SetString ("Next", "true");
			Application.LoadLevel (0);
		}

		if (PlayerPrefs.GetInt ("Level") == 6) {
			
			PlayerPrefs.SetString ("level6", "false");
			PlayerPrefs.SetInt ("six", 7);
			PlayerPrefs.SetString ("Next", "true");
			Application.LoadLevel (0);
		}

		if (PlayerPrefs.GetInt ("Level") == 7) {
			
			PlayerPrefs.SetString ("level7", "false");
			PlayerPrefs.SetInt ("seven", 8);
			PlayerPrefs.SetString ("Next", "true");
			Application.LoadLevel (0);
		}

		if (PlayerPrefs.GetInt ("Level") == 8) {
			
			PlayerPrefs.SetString ("level8", "false");
			PlayerPrefs.SetInt ("eight", 9);			
			PlayerPrefs.SetString ("Next", "true");
			Application.LoadLevel (0);
		}

		if (PlayerPrefs.GetInt ("Level") == 9) {
			
			PlayerPrefs.SetString ("level9", "false");
			PlayerPrefs.SetInt ("nine", 10);
			PlayerPrefs.SetString ("Next", "true");
			Application.LoadLevel (0);
		}

		if (PlayerPrefs.GetInt ("Level") == 10) {
			
			PlayerPrefs.SetString ("level10", "false");
			PlayerPrefs.SetInt ("ten", 10);
			PlayerPrefs.SetString ("Next", "true");
			Application.LoadLevel (0);
		}
		// These lines run after any load request in the same call. So the ad is requested and all
		// ten flags are written "false" whether or not a level matched.
		AdManager.Instance.ShowAdMobInterstitial ();
		PlayerPrefs.SetString ("level1", "false");
		PlayerPrefs.SetString ("level2", "false");
		PlayerPrefs.SetString ("level4", "false");
		PlayerPrefs.SetString ("level3", "false");
		PlayerPrefs.SetString ("level5", "false");
		PlayerPrefs.SetString ("level6", "false");
		PlayerPrefs.SetString ("level7", "false");
		PlayerPrefs.SetString ("level8", "false");
		PlayerPrefs.SetString ("level9", "false");
		PlayerPrefs.SetString ("level10", "false");

	}//end

	/// <summary>
	/// Clears all ten flags so a later launch does not start with a stale "true". A stale flag
	/// would run a timer or completion block for a level that is not the one being played.
	/// </summary>
	void OnApplicationQuit () {//for color highlights setting all official string back to false
		PlayerPrefs.SetString ("level1", "false");
		PlayerPrefs.SetString ("level2", "false");
		PlayerPrefs.SetString ("level4", "false");
		PlayerPrefs.SetString ("level3", "false");
		PlayerPrefs.SetString ("level5", "false");
		PlayerPrefs.SetString ("level6", "false");
		PlayerPrefs.SetString ("level7", "false");
		PlayerPrefs.SetString ("level8", "false");
		PlayerPrefs.SetString ("level9", "false");
		PlayerPrefs.SetString ("level10", "false");
	} //end

	/// <summary>
	/// Stops the car and sets isPaused, which freezes the countdown and completion checks.
	/// Time.timeScale is left as it is here, and ResumeBtn later sets it to 1.
	/// </summary>
	public void PauseBtn(){ // menu panel free ad  Placement_id =1
		MenuManager.Instance.adid = 1;
		AdManager.Instance.ShowAdMobInterstitial ();
		FindObjectOfType<RCC_CarControllerV3>().GetComponent<Rigidbody>().velocity = new Vector3(0,0,0);
		isPaused = true;
		PausePanel.SetActive (true);
		Overitems [0].SetActive (false);
		Overitems [1].SetActive (false);
		Overitems [2].SetActive (false);
		Overitems [3].SetActive (false);
		Overitems [4].SetActive (false);

		// Only the entry for the selected car is hidden, with SelectCar 1 to 4 mapped to index 0
		// to 3. A SelectCar value outside that range hides none.
		if (PlayerPrefs.GetInt ("SelectCar") == 1) { //for siren and minimap rotation sync with selected car i just instanciated unq light effects, object rotations for being unique each other
			Siren_MiniMap [0].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("SelectCar") == 2) {
			Siren_MiniMap [1].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("SelectCar") == 3) {
			Siren_MiniMap [2].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("SelectCar") == 4) {
			Siren_MiniMap [3].SetActive (false);
		}
	

		// Re-applies the scheme chosen with Steer or UIControls. btns is tested first, but after
		// either of those methods runs only one of the two flags is true.
		if (btns) { //as previously i explained pause or resume controls code syncronized

			SteerWheel.SetActive (false);
			UIButtons.SetActive (true);
			steer = false;

		}

		if (steer) {//as previously i explained pause or resume controls code syncronized
			SteerWheel.SetActive (true);

			UIButtons.SetActive (false);
			btns = false;

		}
	


	
	}//end

	/// <summary>
	/// Undoes PauseBtn. Clearing isPaused lets the timer continue from the value it held, and only
	/// the selected car's siren and minimap entry is shown again, using the same SelectCar mapping.
	/// </summary>
	public void ResumeBtn(){ //Resume the game after pause
		Time.timeScale = 1.0f;//my game speed
		isPaused = false;
		PausePanel.SetActive (false);
		Overitems [0].SetActive (true);
		Overitems [1].SetActive (true);
		Overitems [2].SetActive (true);
		Overitems [3].SetActive (true);
		Overitems [4].SetActive (true);
		if (PlayerPrefs.GetInt ("SelectCar") == 1) {
			Siren_MiniMap [0].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("SelectCar") == 2) {
			Siren_MiniMap [1].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("SelectCar") == 3) {
			Siren_MiniMap [2].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("SelectCar") == 4) {
			Siren_MiniMap [3].SetActive (true);
		}
		if (btns) {
			SteerWheel.SetActive (false);
			UIButtons.SetActive (true);
			steer = false;

		}

		if (steer) {
			SteerWheel.SetActive (true);

			UIButtons.SetActive (false);
			btns = false;

		}
	
	}//end

	/// <summary>
	/// Writes the same unlock key as Home for the current Level (for example, Level 4 writes fourth
	/// = 5), clears that level's flag, sets Next and requests scene 0. Here the ad id is 4.
	/// </summary>
	public void NextButton(){//my NextButton call after completion of current game only working with completion panel //LoadHome is there also
		MenuManager.Instance.adid = 4;
		Time.timeScale = 1.0f;
		if (PlayerPrefs.GetInt ("Level") == 1) { 
			PlayerPrefs.SetString ("level1", "false");
			PlayerPrefs.SetInt ("ist", 2);
			PlayerPrefs.SetString ("Next", "true");
			Application.LoadLevel (0);

		}

		if (PlayerPrefs.GetInt ("Level") == 2) { 
			PlayerPrefs.SetString ("level2", "false");
			PlayerPrefs.SetInt ("scnd", 3);
			PlayerPrefs.SetString ("Next", "true");
			Application.LoadLevel (0);
		}

		if (PlayerPrefs.GetInt ("Level") == 3) {
			PlayerPrefs.SetString ("level3", "false");
			PlayerPrefs.SetInt ("third", 4);
			PlayerPrefs.SetString ("Next", "true");
			Application.LoadLevel (0);
		}

		if (PlayerPrefs.GetInt ("Level") == 4) {
			PlayerPrefs.SetString ("level4", "false");
			PlayerPrefs.SetInt ("fourth", 5);
			PlayerPrefs.SetString ("Next", "true");
			Application.LoadLevel (0);
		}

		if (PlayerPrefs.GetInt ("Level") == 5) {
			PlayerPrefs.SetString ("level5", "false");
			PlayerPrefs.SetInt ("fifth", 6);
			PlayerPrefs.SetString ("Next", "true");
			Application.LoadLevel (0);
		}

		if (PlayerPrefs.GetInt ("Level") == 6) {
			
			PlayerPrefs.SetString ("level6", "false");
			PlayerPrefs.SetInt ("six", 7);
			PlayerPrefs.SetString ("Next", "true");
			Application.LoadLevel (0);
		}

		if (PlayerPrefs.GetInt ("Level") == 7) {
			
			PlayerPrefs.SetString ("level7", "false");
			PlayerPrefs.SetInt ("seven", 8);
			PlayerPrefs.SetString ("Next", "true");
			Application.LoadLevel (0);
		}

		if (PlayerPrefs.GetInt ("Level") == 8) {
			
			PlayerPrefs.SetString ("level8", "false");
			PlayerPrefs.SetInt ("eight", 9);			
			PlayerPrefs.SetString ("Next", "true");
			Application.LoadLevel (0);
		}

		if (PlayerPrefs.GetInt ("Level") == 9) {
			
			PlayerPrefs.SetString ("level9", "false");
			PlayerPrefs.SetInt ("nine", 10);
			PlayerPrefs.SetString ("Next", "true");
			Application.LoadLevel (0);
		}

		if (PlayerPrefs.GetInt ("Level") == 10) {
			
			PlayerPrefs.SetString ("level10", "false");
			PlayerPrefs.SetInt ("ten", 10);
			PlayerPrefs.SetString ("Next", "true");
			Application.LoadLevel (0);
		}
		// Runs after any load request in the same call, and also when Level is outside 1 to 10.
		// Unlike Home, the other "levelN" flags are left as they are.
		AdManager.Instance.ShowAdMobInterstitial ();

	}//end

}//class
