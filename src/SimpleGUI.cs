/*
 * Sets up a play scene from saved preferences and runs its pause, game-over and level-clear
 * screens. Start picks the character, boat, music and environment from PlayerPrefs and resets the
 * static flags that other scripts set and read. Update steps a counter into lerp_cam and toggles
 * pause on Escape. It also shows the end panels once isGameOver or isLevelclear turns true, and
 * grants the clear reward only once. Button handlers resume, restart or leave the scene, and
 * setPref advances the saved EnvNumber after a clear.
 */
using UnityEngine;
using UnityEngine.UI;

public class SimpleGUI : MonoBehaviour
{
	private bool isLerp = false;

	private int counter = 0;
	private int i;
	private AudioSource audio;
	/// <summary>
	/// These static flags outlive scene loads, so Start resets them. TiltControl sets isGameOver
	/// and reads IsPause.
	/// </summary>
	public static bool isGameOver = false;
	public static bool isLevelclear = false;
	public GameObject gmOvrpanel;
	public GameObject LvlClearPanel;
	public GameObject pausePanel;
	public GameObject IdleStatePanel;
	public GameObject _level1;
	public GameObject _level2;
	public GameObject _level3;
	public GameObject _level4;
	public GameObject _level5;
	public GameObject _level6;
	public GameObject _level7;


	public GameObject buildingDay;
	public GameObject buildingNight;

	public GameObject snowEnv;
	public static bool isQuit;
	public Material sunnySky, NightSky, evenSky, snowSky, forestSky;
	public AudioClip btnclickSound;
	public GameObject game_music;
	private AudioSource myAudio;
	/// <summary>
	/// once lets setPref advance EnvNumber a single time per scene load.
	/// </summary>
	private bool once = true, doOnce = true;
	private int levelNumbr;
	private string levelname;
	/// <summary>
	/// Cleared while paused, so a pause shows at most one ad. Start and both resume paths set it
	/// again.
	/// </summary>
	public static bool callAdOnce;
	private bool isLvlclearAd, isLvlFailAd;
	/// <summary>
	/// Guards the coin reward and the setPref call so they happen once, even though Update sees
	/// isLevelclear every frame.
	/// </summary>
	private bool setOnce = true;

	public Text LNum;
	public Text Lnum1;

	public GameObject player_1;
	public GameObject player_2;
	public GameObject player_3;
	public GameObject D_player;

	public GameObject boat_1;
	public GameObject boat_2;
	public GameObject boat_3;
	public GameObject D_boat;

	public Transform snowEffect;
	public Transform rainEffect;

	public GameObject mainPlayer;

	//variable for pause
	public static bool IsPause=false;

	void Awake()
	{
		// The game_music object's source plays the music, while this object's own source plays
		// button clicks.
		audio = game_music.GetComponent<AudioSource>();
		myAudio = GetComponent<AudioSource>();
	}

	void Start ()
	{
		isLerp = false;
		counter=0;
		// Taken together, the two chains activate only the character whose index matches Player.
		// An index outside 0 to 3 changes none of them.
		if(PlayerPrefs.GetInt("Player")==1)
		{
			player_1.SetActive (true);
			player_2.SetActive (false);
			player_3.SetActive (false);
			D_player.SetActive (false);
		}
		else if(PlayerPrefs.GetInt("Player")==2)
		{
			player_2.SetActive (true);
			D_player.SetActive (false);
			player_1.SetActive (false);
			player_3.SetActive (false);
		}
		if(PlayerPrefs.GetInt("Player")==3)
		{
			player_3.SetActive (true);
			D_player.SetActive (false);
			player_1.SetActive (false);
			player_2.SetActive (false);
		}
		else if(PlayerPrefs.GetInt("Player")==0)
		{
			D_player.SetActive (true);
			player_1.SetActive (false);
			player_2.SetActive (false);
			player_3.SetActive (false);
		}

		// For boats 1 to 3 only the chosen boat is switched on. Only index 0 also switches the
		// other three off.
		if(PlayerPrefs.GetInt("lifeBoatt")==1)
		{
			boat_1.SetActive (true);
		}
		else if(PlayerPrefs.GetInt("lifeBoatt")==2)
		{
			boat_2.SetActive (true);
		}
		if(PlayerPrefs.GetInt("lifeBoatt")==3)
		{
			boat_3.SetActive (true);
		}
		else if(PlayerPrefs.GetInt("lifeBoatt")==0)
		{
			D_boat.SetActive (true);
			boat_1.SetActive (false);
			boat_2.SetActive (false);
			boat_3.SetActive (false);
		}
		setOnce = true;
		doOnce = true;
		isLvlFailAd = isLvlclearAd = true;
		callAdOnce=true;
		// Music follows the MusicOn string. Any value other than True or False leaves the source
		// as it is.
		if (PlayerPrefs.GetString ("MusicOn") == "True") {
			audio.Play ();
		}
		if (PlayerPrefs.GetString ("MusicOn") == "False") {
			audio.Stop ();
		}
		once = true;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		IsPause = false;
		isGameOver = false;
		isLevelclear= false;
		// Time.timeScale and listener volume are global, and a pause may have left them at 0, so
		// they are restored here.
		Time.timeScale = 1;
		AudioListener.volume = 1;
		// EnvNumber picks the environment. Values 8 and 13 share a layout, as do 11 and 14, and
		// numbers without a branch, such as 2 or 5, leave the scene's objects as loaded.
		levelNumbr = PlayerPrefs.GetInt ("EnvNumber");
		print ("LevelNumber Start Function" + levelNumbr);
		if (levelNumbr == 1) {
			_level6.SetActive (false);
			_level1.SetActive (true);
			RenderSettings.fog = false;
			RenderSettings.skybox = sunnySky;
			buildingDay.SetActive (true);
			snowEnv.SetActive (false);
		} else if (levelNumbr == 3) {
			_level7.SetActive (true);
			RenderSettings.fog = false;
			RenderSettings.skybox = forestSky;
			buildingNight.SetActive (false);
			buildingDay.SetActive (false);
			snowEnv.SetActive (false);
			rainEffect.gameObject.SetActive (true);

		} else if (levelNumbr == 4) {
			_level4.SetActive (true);
			_level6.SetActive (false);
			RenderSettings.fog = false;
			RenderSettings.skybox = NightSky;
			buildingNight.SetActive (true);
			snowEnv.SetActive (false);
			
		} else if (levelNumbr == 6) {
			_level6.SetActive (true);
			RenderSettings.fog = false;
			RenderSettings.skybox = snowSky;
			buildingNight.SetActive (false);
			buildingDay.SetActive (false);
			snowEnv.SetActive (true);
			snowEffect.gameObject.SetActive (true);

		} else if (levelNumbr == 7) {
			_level3.SetActive (true);
			RenderSettings.fog = false;
			RenderSettings.skybox = sunnySky;
			buildingNight.SetActive (false);
			buildingDay.SetActive (true);
			snowEnv.SetActive (false);
		}
			else if (levelNumbr == 8 || levelNumbr == 13) {
			_level7.SetActive (true);
			RenderSettings.fog = false;
			RenderSettings.skybox = forestSky;
			buildingNight.SetActive (false);
			buildingDay.SetActive (false);
			snowEnv.SetActive (false);
			rainEffect.gameObject.SetActive (true);

		} else if (levelNumbr == 10) {
			_level2.SetActive (true);
			_level6.SetActive (false);
			RenderSettings.fog = false;
			RenderSettings.skybox = evenSky;
			buildingNight.SetActive (true);
			snowEnv.SetActive (false);

		} else if (levelNumbr == 11 || levelNumbr == 14) {
			_level6.SetActive (true);
			RenderSettings.fog = false;
			RenderSettings.skybox = snowSky;
			buildingNight.SetActive (false);
			buildingDay.SetActive (false);
			snowEnv.SetActive (true);
			snowEffect.gameObject.SetActive (true);

		} else if (levelNumbr == 15) {
			_level4.SetActive (true);
			_level6.SetActive (false);
			RenderSettings.fog = false;
			RenderSettings.skybox = evenSky;
			buildingNight.SetActive (true);
			snowEnv.SetActive (false);
			rainEffect.gameObject.SetActive (true);

		}

		gmOvrpanel.SetActive (false);
		LvlClearPanel.SetActive (false);

		// Stores the current scene name under the name key.
		levelname = Application.loadedLevelName;
		PlayerPrefs.SetString ("name", levelname);
		PlayerPrefs.Save ();
	}


	/// <summary>
	/// Each call moves lerp_cam one step further, up to 50.
	/// </summary>
	void counterplus()
	{
		if (counter < 50)
			counter++;
		isLerp = true;
		lerp_cam.i = counter;
		lerp_cam.isLerp = true;
	}
	 

	public void link()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=YOUR_PACKAGE_NAME");
	}



	void Update ()
	{
		// This schedules another call two seconds out on every frame while under 50. After the
		// first two seconds the counter rises roughly once per frame, and the calls still queued
		// at 50 leave it there.
		if (counter < 50) {
			Invoke ("counterplus", 2f);
		}



		// Escape toggles pause only while a round is running. After game over or level clear it
		// does nothing.
		if (playerControl.isGameStart && !isGameOver && !isLevelclear) {
			if(Input.GetKeyDown (KeyCode.Escape))
			{
				IsPause=!IsPause;

				if(IsPause)
				{
					pausePanel.SetActive (true);
					AudioListener.volume = 0;
					Time.timeScale = 0;
					// An ad is shown only on the first pause since the last resume, and only while
					// Removeads is 0.
					if(callAdOnce)
					{
						callAdOnce = false;
						if(PlayerPrefs.GetInt("Removeads")==0)
						{
							AdsManager.Instance.ShowUnityHeyzappAppLovinAdmobStartApp();
						}
					}
				}
				else
				{
					callAdOnce = true;
					pausePanel.SetActive (false);
					AudioListener.volume = 1;
					Time.timeScale=1;
					mainPlayer.GetComponent<hoMove> ().Resume ();

				}
		}
		}



		// This block and the next run every frame while their flag holds, so panels and volume are
		// reapplied each frame and the ad guards keep ads to one per flag.
		if (isGameOver) {
			
			isLevelclear = false;
			Lnum1.text = string.Empty + levelNumbr.ToString ();
			AudioListener.volume = 0;
			IdleStatePanel.SetActive (false);
			gmOvrpanel.SetActive (true);
			if(isLvlFailAd)
			{
				isLvlFailAd = false;
				if(PlayerPrefs.GetInt("Removeads")==0)
				{
					AdsManager.Instance.ShowHeyzappadmobunityApplovinStartapp();

				}

			}
		}
		// Forces time back to 1 and clears pause and isGameOver so the clear panel runs unpaused.
		if (isLevelclear) {
			isGameOver = false;
			Time.timeScale = 1;
			IsPause = false;
			AudioListener.volume = 0;
			IdleStatePanel.SetActive (false);
			LvlClearPanel.SetActive (true);
			if(setOnce)
			{
				// Adds 200 to TotalCoins, so 1000 becomes 1200, then setPref advances EnvNumber.
				PlayerPrefs.SetInt("TotalCoins",PlayerPrefs.GetInt("TotalCoins")+200);
				setPref();
				setOnce = false;
			}
			if(isLvlclearAd)
			{
				isLvlclearAd = false;
				if(PlayerPrefs.GetInt("Removeads")==0)
				{
					AdsManager.Instance.ShowUnityAdmobApplovinStartappHeyzab();
				}
			}
		}
		if (IsPause) {
			// The level number on the pause panel is refreshed on every paused frame.
			LNum.text = string.Empty + levelNumbr.ToString ();
		}

	}


	public void store_Func()
	{
		Application.LoadLevel ("Shop");
	}

	/// <summary>
	/// Button pause stops time and shows no ad. Clearing callAdOnce holds that until resume.
	/// </summary>
	public void pause_Func()
	{
		IsPause = true;
		pausePanel.SetActive (true);
		AudioListener.volume = 0;
		Time.timeScale = 0;
		if (callAdOnce) {
			callAdOnce=false;
		}
	}



	public void Restart_Func()
	{
		// Writes levelNumbr back to EnvNumber, undoing any advance setPref made after a clear, so
		// the same environment reloads.
		if (PlayerPrefs.GetString ("SoundOn") == "True") {
			AudioListener.volume = 1;
			myAudio.PlayOneShot (btnclickSound);
		}
			PlayerPrefs.SetInt ("EnvNumber",levelNumbr);
			PlayerPrefs.Save();
			Application.LoadLevel (Application.loadedLevel);

	}

	/// <summary>
	/// Sets MainMenuScript's static flags before loading MainMenu, since statics persist into the
	/// next scene.
	/// </summary>
	public void MenuFunc()
	{
		if (PlayerPrefs.GetInt ("Removeads") == 0) {
			AdsManager.Instance.ShowAppLovinStartappadmob();
		}
		IsPause = false;
		if (PlayerPrefs.GetString ("SoundOn") == "True") {
			AudioListener.volume = 1;
			myAudio.PlayOneShot (btnclickSound);
		}
		MainMenuScript.isMainMenu = true;
		print ("Pauise Mainmenuu" + MainMenuScript.isMainMenu);
		MainMenuScript.isLevelSelect = false;
		MainMenuScript.showAd = true;
		Application.LoadLevel ("MainMenu");
	}

	/// <summary>
	/// Undoes both pause paths, re-arms the pause ad and calls Resume on the player's hoMove.
	/// </summary>
	public void ResumeFunc()
	{
		callAdOnce = true;
		IsPause = false;
		pausePanel.SetActive (false);
		Time.timeScale = 1;
		mainPlayer.GetComponent<hoMove> ().Resume ();
		AudioListener.volume = 1;
		if (PlayerPrefs.GetString ("SoundOn") == "True") {
			myAudio.PlayOneShot (btnclickSound);
		}
	}

	void AutoReload()
	{
		Time.timeScale=1;
		Application.LoadLevel (Application.loadedLevel);
	}

	/// <summary>
	/// Moves EnvNumber from n to n+1 for values 1 to 14 and stores a clear flag keyed per level;
	/// for example, 7 becomes 8 and LevelGClear is set. At 15 it loads mainMenu instead, and any
	/// other value changes nothing. The once flag blocks a second advance in the same scene.
	/// </summary>
	public void setPref()
	{
		if (PlayerPrefs.GetInt ("EnvNumber") == 1 && once==true) {
			PlayerPrefs.SetInt ("EnvNumber", 2);
			PlayerPrefs.SetString ("LevelaClear", "True");
			PlayerPrefs.Save ();
			once = false;
		} else if (PlayerPrefs.GetInt ("EnvNumber") == 2 &&once==true) {
			PlayerPrefs.SetInt ("EnvNumber", 3);
			PlayerPrefs.SetString ("LevelbClear", "True");
			PlayerPrefs.Save();
			once = false;
		} else if (PlayerPrefs.GetInt ("EnvNumber") == 3 &&once==true) {
			PlayerPrefs.SetInt ("EnvNumber", 4);
			PlayerPrefs.SetString ("LevelcClear", "True");
			PlayerPrefs.Save ();
			once = false;

		} else if (PlayerPrefs.GetInt ("EnvNumber") == 4 &&once==true) {
			PlayerPrefs.SetInt ("EnvNumber", 5);
			PlayerPrefs.SetString ("LeveldClear", "True");
			PlayerPrefs.Save ();
			once = false;
		} else if (PlayerPrefs.GetInt ("EnvNumber") == 5 &&once==true) {
			PlayerPrefs.SetInt ("EnvNumber", 6);
			PlayerPrefs.SetString ("LeveleClear", "True");
			PlayerPrefs.Save ();
			once = false;
			
		} else if (PlayerPrefs.GetInt ("EnvNumber") == 6 && once==true) {
			PlayerPrefs.SetInt ("EnvNumber", 7);
			PlayerPrefs.SetString ("LevelFClear", "True");
			PlayerPrefs.Save ();
			once = false;
		} else if (PlayerPrefs.GetInt ("EnvNumber") == 7 &&once==true) {
			PlayerPrefs.SetInt ("EnvNumber", 8);
			PlayerPrefs.SetString ("LevelGClear", "True");
			PlayerPrefs.Save ();
			once = false;
			
		} else if (PlayerPrefs.GetInt ("EnvNumber") == 8 &&once==true) {
			PlayerPrefs.SetInt ("EnvNumber", 9);
			PlayerPrefs.SetString ("LevelHClear", "True");
			PlayerPrefs.Save ();
			once = false;
		} else if (PlayerPrefs.GetInt ("EnvNumber") == 9 &&once==true) {
			PlayerPrefs.SetInt ("EnvNumber", 10);
			PlayerPrefs.SetString ("LevelJClear", "True");
			PlayerPrefs.Save ();
			once = false;
			
		} else if (PlayerPrefs.GetInt ("EnvNumber") == 10 &&once==true) {
			PlayerPrefs.SetInt ("EnvNumber", 11);
			PlayerPrefs.SetString ("LevelKClear", "True");
			PlayerPrefs.Save ();
			once = false;
		} else if (PlayerPrefs.GetInt ("EnvNumber") == 11 && once==true) {
			PlayerPrefs.SetInt ("EnvNumber", 12);
			PlayerPrefs.SetString ("LevelLClear", "True");
			PlayerPrefs.Save ();
			once = false;
		} else if (PlayerPrefs.GetInt ("EnvNumber") == 12 &&once==true) {
			PlayerPrefs.SetInt ("EnvNumber", 13);
			PlayerPrefs.SetString ("LevelMClear", "True");
			PlayerPrefs.Save ();
			once = false;
			
		} else if (PlayerPrefs.GetInt ("EnvNumber") == 13 &&once==true) {
			PlayerPrefs.SetInt ("EnvNumber", 14);
			PlayerPrefs.SetString ("LevelNClear", "True");
			PlayerPrefs.Save ();
			once = false;
			
		} else if (PlayerPrefs.GetInt ("EnvNumber") == 14 &&once==true) {
			PlayerPrefs.SetInt ("EnvNumber", 15);
			PlayerPrefs.SetString ("LevelOClear", "True");
			PlayerPrefs.Save ();
			once = false;
			
		} else if (PlayerPrefs.GetInt ("EnvNumber") == 15 &&once==true) {
			Application.LoadLevel("mainMenu");
			once = false;
			
		}
	}
	/// <summary>
	/// Loads mainMenu and marks level select for it.
	/// </summary>
	public void loadNextLevel()
	{
		Application.LoadLevel ("mainMenu");
		MainMenuScript.isLevelSelect = true;
	}

}
