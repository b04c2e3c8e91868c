/*
 * Runs a Unity main menu. Awake reads saved PlayerPrefs to settle the sound and music flags and to
 * show or hide the lock overlay on each level button. Update then polls those prefs every frame to
 * keep the on/off icons, the background music and the visible panel in step. Which panel shows
 * comes from the static flags isMainMenu, isLevelSelect and isQuit and the private isSetting;
 * button handlers and the Escape key change them, and Update turns them into SetActive calls.
 * Starting a level stores an EnvNumber and a scene name, plays a loading animation, and after a
 * delay begins an asynchronous load whose progress Update draws.
 */
using System.Collections;
using System.Timers;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections.Generic;

public class MainMenuScript : MonoBehaviour
{
    #region level design
    /// <summary>
    /// These flags are static, so they keep their values across scene loads; Start resets only some
    /// of them, and isMainMenu and isLevelSelect keep whatever value they held when the menu scene
    /// was last left.
    /// </summary>
    public static bool isMainMenu = true;
    public static bool isLevelSelect;
    public static bool ModeScreen;
    public static bool showAd = true;
    public static bool showBanner = true;
    public static bool isQuit;
    /// <summary>
    /// Gates the level_N handlers so that only the first accepted tap starts a load.
    /// </summary>
    public static bool clickOnce;

    #endregion

    #region AudioThings
    //for audio funcitonality
    public AudioClip btnclickSound;
    /// <summary>
    /// Taken from this GameObject in Awake and used only by playSound for the one-shot click.
    /// </summary>
    private AudioSource audio;
    public GameObject game_audio;
    /// <summary>
    /// Taken from the game_audio object in Awake; the Update music block and the two music buttons
    /// play and stop it.
    /// </summary>
    private AudioSource Bgaudio;
    #endregion

    #region level ansy loading bar
    /// <summary>
    /// Stays null until LoadScene runs, so the loading-bar code in Update does nothing before a
    /// level is chosen.
    /// </summary>
    private AsyncOperation async;
    /// <summary>
    /// Set by a level_N handler before playAnim, because LoadScene reads it about 0.85 seconds
    /// later.
    /// </summary>
    private string levelname;
    #endregion

    #region High scores & other things
    /// <summary>
    /// Lets Update start the background track only once while MusicOn is "True", instead of
    /// restarting it every frame.
    /// </summary>
    private bool playmusiconce;
    #endregion

    #region UI elements
    public RectTransform bike;
    public GameObject MenuPanel;
    public GameObject levelScreenpanel;
    public GameObject settingPanel;
    public GameObject quitPanel;
    public GameObject soundOnObj;
    public GameObject soundOffObj;
    public GameObject MusicOnObj;
    public GameObject MusicOffObj;
    /// <summary>
    /// Mirrors the SoundOn pref so that ToggleSound can flip it without reading the string back.
    /// </summary>
    bool SoundOn;
    public Image loadingBar;
    /// <summary>
    /// Once true it is never cleared here, so Update keeps the back button hidden for the rest of
    /// the load.
    /// </summary>
    bool isloading;
    public GameObject backBtn;
    /// <summary>
    /// Unlike the other panel flags it is an instance field, so each new menu instance starts with
    /// it false.
    /// </summary>
    private bool isSetting;

    #endregion

    #region buttons
    public GameObject Level2;
    public GameObject Level3;
    public GameObject Level4;
    public GameObject Level5;
    public GameObject Level6;
    public GameObject Level7;
    public GameObject Level8;
    public GameObject Level9;
    public GameObject Level10;
    public GameObject level2_Lock;
    public GameObject Level3_Lock;
    public GameObject level4_Lock;
    public GameObject Level5_Lock;
    public GameObject Level6_Lock;
    public GameObject Level7_Lock;
    public GameObject Level_8Lock;
    public GameObject Level_9Lock;
    public GameObject Level_10Lock;
    public GameObject Level_11;
    public GameObject Level_12;
    public GameObject Level_13;
    public GameObject Level_14;
    public GameObject Level_15;
    public GameObject Level_11_Lock;
    public GameObject Level_12_Lock;
    public GameObject Level_13_Lock;
    public GameObject Level_14_Lock;
    public GameObject Level_15_Lock;
    #endregion

    #region bike slider
    /// <summary>
    /// The bike image's local x at Start; the loading animation offsets from here instead of
    /// accumulating movement.
    /// </summary>
    private float startingPoint;
    #endregion

    #region loading panel
    public GameObject loading_Panel;
    #endregion

    public static bool isPlay;

    private static bool ads;
    public static int Adcounter;


    void Awake()
    {
        // Both lookups must succeed here, because playSound and the music handlers use these
        // sources without null checks.
        audio = GetComponent<AudioSource>();
        Bgaudio = game_audio.GetComponent<AudioSource>();

        // An empty result means the key was never written, since GetString returns an empty string
        // for a missing key.
        if (PlayerPrefs.GetString("Firsttime") == string.Empty)

        {
            PlayerPrefs.SetString("Firsttime", "true");
            PlayerPrefs.Save();
        }

        //Sound checking 
        if (PlayerPrefs.GetString("SoundOn") == string.Empty)
        {
            PlayerPrefs.SetString("SoundOn", "True");
            SoundOn = true;
        }
        // The first check only fills in a missing key. This check then makes "False" the only
        // value that turns sound off; any other stored string is rewritten as "True".
        if (PlayerPrefs.GetString("SoundOn") == "False")
        {
            PlayerPrefs.SetString("SoundOn", "False");
            PlayerPrefs.Save();
            SoundOn = false;
        }
        else
        {
            PlayerPrefs.SetString("SoundOn", "True");
            PlayerPrefs.Save();
            SoundOn = true;
        }

        //Music checking 
        if (PlayerPrefs.GetString("MusicOn") == "False")
        {
            PlayerPrefs.SetString("MusicOn", "False");
            PlayerPrefs.Save();
            MusicOnObj.SetActive(false);
        }
        else
        {
            PlayerPrefs.SetString("MusicOn", "True");
            PlayerPrefs.Save();
            MusicOnObj.SetActive(true);
        }

        // Each level button from 2 to 15 is shown in both branches. Only its lock overlay changes,
        // and it is hidden when the matching clear key holds exactly "True". The key names are
        // used as they stand, so renaming one means changing its level_N handler too.
        if (PlayerPrefs.GetString("LevelaClear") == "True")
        {
            Level2.SetActive(true);
            level2_Lock.SetActive(false);
        }
        else
        {
            Level2.SetActive(true);
            level2_Lock.SetActive(true);
        }
        if (PlayerPrefs.GetString("LevelbClear") == "True")
        {
            Level3.SetActive(true);
            Level3_Lock.SetActive(false);
        }
        else
        {
            Level3.SetActive(true);
            Level3_Lock.SetActive(true);
        }
        if (PlayerPrefs.GetString("LevelcClear") == "True")
        {
            Level4.SetActive(true);
            level4_Lock.SetActive(false);
        }
        else
        {
            Level4.SetActive(true);
            level4_Lock.SetActive(true);
        }
        if (PlayerPrefs.GetString("LeveldClear") == "True")
        {
            Level5.SetActive(true);
            Level5_Lock.SetActive(false);
        }
        else
        {
            Level5.SetActive(true);
            Level5_Lock.SetActive(true);
        }

        if (PlayerPrefs.GetString("LeveleClear") == "True")

        {
            Level6.SetActive(true);
            Level6_Lock.SetActive(false);
        }

        else
        {
            Level6.SetActive(true);
            Level6_Lock.SetActive(true);
        }
        if (PlayerPrefs.GetString("LevelFClear") == "True")
        {
            Level7.SetActive(true);
            Level7_Lock.SetActive(false);
        }
        else
        {
            Level7.SetActive(true);
            Level7_Lock.SetActive(true);

        }
        if (PlayerPrefs.GetString("LevelGClear") == "True")
        {
            Level8.SetActive(true);
            Level_8Lock.SetActive(false);
        }
        else
        {
            Level8.SetActive(true);
            Level_8Lock.SetActive(true);
        }
        if (PlayerPrefs.GetString("LevelHClear") == "True")
        {
            Level9.SetActive(true);
            Level_9Lock.SetActive(false);
                
        }
        else
        {
            Level9.SetActive(true);
            Level_9Lock.SetActive(true);
        }
        if (PlayerPrefs.GetString("LevelJClear") == "True")
        {
            Level10.SetActive(true);
            Level_10Lock.SetActive(false);
        }
        else
        {
            Level10.SetActive(true);
            Level_10Lock.SetActive(true);
        }

        if (PlayerPrefs.GetString("LevelKClear") == "True")
        {
            Level_11.SetActive(true);
            Level_11_Lock.SetActive(false);
        }
        else
        {
            Level_11.SetActive(true);
            Level_11_Lock.SetActive(true);
        }
        if (PlayerPrefs.GetString("LevelLClear") == "True")
        {
            Level_12.SetActive(true);
            Level_12_Lock.SetActive(false);
        }
        else
        {
            Level_12.SetActive(true);
            Level_12_Lock.SetActive(true);
        }
        if (PlayerPrefs.GetString("LevelMClear") == "True")
        {
            Level_13.SetActive(true);
            Level_13_Lock.SetActive(false);
        }
        else
        {
            Level_13.SetActive(true);
            Level_13_Lock.SetActive(true);
        }
        if (PlayerPrefs.GetString("LevelNClear") == "True")
        {
            Level_14.SetActive(true);
            Level_14_Lock.SetActive(false);
        }
        else
        {
            Level_14.SetActive(true);
            Level_14_Lock.SetActive(true);
        }
        if (PlayerPrefs.GetString("LevelOClear") == "True")
        {
            Level_15.SetActive(true);
            Level_15_Lock.SetActive(false);
        }
        else
        {
            Level_15.SetActive(true);
            Level_15_Lock.SetActive(true);
        }
    }

    void Start()
    {
        quitAD = true;
        showAd = true;
        clickOnce = true;
        // Captured before any loading starts, so the bike offset in Update is measured from where
        // the layout placed it.
        startingPoint = bike.transform.localPosition.x;
        isSetting = false;
        playmusiconce = true;
        MenuPanel.SetActive(true);

        //To Diable Scren Sleep inAndroid...
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        // Resetting the time scale and volume undoes any pause or mute the previous scene may have
        // left behind.
        Time.timeScale = 1;
        AudioListener.volume = 1;

        isQuit = false;
        playmusiconce = true;
    }

    public void link()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.save.bunny.run.chase");
    }

    void Update()
    {
        //for loading bar
        if (async != null)
        {
            // Progress runs from 0 to 1, so the bar fills in step with the scene load.
            loadingBar.fillAmount = async.progress;

            // The bike slides right by progress × 700 units; at progress 0.5 it sits 350 units
            // right of startingPoint, and y and z stay where they are.
            bike.localPosition = new Vector3(startingPoint + (async.progress * 700f), bike.localPosition.y, bike.localPosition.z);
        }

        //for sound button switches other wise also same
        if (PlayerPrefs.GetString("SoundOn") == "True")
        {
            soundOnObj.SetActive(true);
            soundOffObj.SetActive(false);

        }
        else
        {
            soundOnObj.SetActive(false);
            soundOffObj.SetActive(true);
        }

        if (PlayerPrefs.GetString("MusicOn") == "True")
        {
            MusicOnObj.SetActive(true);
            MusicOffObj.SetActive(false);

            // playmusiconce is true only from Start until the first frame with music on. After
            // that, music turned back on in this scene is restarted by musicOffFunc, not here.
            if (playmusiconce)
            {
                AudioListener.volume = 1;
                Bgaudio.Play();
                playmusiconce = false;
            }

        }
        // Checked as a separate if, so in a frame where neither exact value is stored the music is
        // left as it is.
        if (PlayerPrefs.GetString("MusicOn") == "False")
        {
            MusicOnObj.SetActive(false);
            MusicOffObj.SetActive(true);
            // Stop runs every frame while music is off, which keeps the track silent even if
            // something else starts it.
            Bgaudio.Stop();
        }
        //Back key inputs according to their functionalities
        if (Input.GetKeyDown(KeyCode.Escape))

        {

            // The branches are checked in this order: the quit prompt toggles only from the main
            // menu with settings closed, and otherwise Escape closes level select first, then
            // settings.
            if (isMainMenu && !isSetting)
            {
                // Each press flips the prompt, so pressing Escape again on the open prompt closes
                // it, which works the same as pressing No.
                isQuit = !isQuit;
                if (isQuit)
                {
                    // quitAD limits the quit prompt to one ad per opening. It is re-armed when the
                    // prompt is closed, with the back key or with No.
                    if (quitAD)
                    {
                        quitAD = false;
                        if (PlayerPrefs.GetInt("Removeads") == 0)
                        {
                            AdsManager.Instance.ShowAppLovinUnityHeyzap();
                        }
                    }
                    quitPanel.SetActive(true);
                    MenuPanel.SetActive(false);
                }
                else if (!isQuit)
                {
                    quitAD = true;

                    quitPanel.SetActive(false);
                    MenuPanel.SetActive(true);
                }
            }
            else if (isLevelSelect && !isMainMenu)
            {

                isLevelSelect = false;
                isMainMenu = true;
                levelScreenpanel.SetActive(false);

                // Puts game time back to normal speed when leaving level select.
                Time.timeScale = 1;
            }
            else if (isSetting && !isMainMenu)
            {
                isSetting = false;
                settingPanel.SetActive(false);

                // Setting isMainMenu lets the panel block below show the menu panel again on this
                // same frame.
                isMainMenu = true;
            }
        }
        //diable back btn
        if (isloading)
        {
            backBtn.SetActive(false);
        }
        // active and deactive panels according to their functionality 
        if (isMainMenu && !isQuit)
        {
            MenuPanel.SetActive(true);
            quitPanel.SetActive(false);
        }
        else if (isSetting && !isMainMenu && !isQuit)
        {
            settingPanel.SetActive(true);
            MenuPanel.SetActive(false);
        }
        else if (isLevelSelect && !isMainMenu && !ModeScreen)
        {
            levelScreenpanel.SetActive(true);
            MenuPanel.SetActive(false);
            if (showAd)
            {
                // Clears showAd the first time level select is reached; Start sets it back to
                // true.
                showAd = false;
            }
        }
        else if (isQuit)
        {
            quitPanel.SetActive(true);
            MenuPanel.SetActive(false);
        }
    }
    
    /// <summary>
    /// Read and set only by the Escape handling in Update and by NoFunc and Start.
    /// </summary>
    private bool quitAD;

    /// <summary>
    /// Resets every panel flag and panel at once, so it brings the menu back from any sub-screen or
    /// the quit prompt in a single call.
    /// </summary>
    public void home()
    {
        isMainMenu = true;
        isLevelSelect = false;
        isQuit = false;
        isSetting = false;
        MenuPanel.SetActive(true);

        quitPanel.SetActive(false);

        levelScreenpanel.SetActive(false);

        settingPanel.SetActive(false);
    }

    /// <summary>
    /// Sets the static isPlay before LoadScene, so it is already true while the next scene loads.
    /// Unlike the level buttons, this loads "Shop" right away, with no loading panel and no ad.
    /// </summary>
    public void playfunc()
    {
        isPlay = true;
        settingPanel.SetActive(false);
        isSetting = false;
        playSound();

        SceneManager.LoadScene("Shop");
    }
    /// <summary>
    /// Loads the same scene as playfunc but leaves isPlay alone and plays no click.
    /// </summary>
    public void store_Func() {
        SceneManager.LoadScene("Shop");
    }

    public void Moregames()
    {
        // The click plays before the store page opens, which on a device may send the app to the
        // background.
        playSound();
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Games+Studio");
    }

    public void shareFunc()
    {
        playSound();
        // Passes a title and a store link to SocialNetworks.ShareURL, which does the sharing.
        SocialNetworks.ShareURL("Water Slide Adventure 3D", "https://play.google.com/store/apps/details?id=com.water.slide.adventure");
    }

    public void settingFunc()
    {
        playSound();
        // Clearing isMainMenu is needed: while it is true the panel block in Update would keep
        // showing the menu panel over settings.
        isSetting = true;
        isMainMenu = false;
        settingPanel.SetActive(true);
        MenuPanel.SetActive(false);
    }

    public void yesFunc()
    {
        playSound();
        Application.Quit();
    }

    /// <summary>
    /// Only changes flags. On the next Update the panel block sees isMainMenu without isQuit, hides
    /// the quit panel and shows the menu; quitAD is set again so the next prompt can show its ad.
    /// </summary>
    public void NoFunc()
    {
        playSound();
        isQuit = false;
        isMainMenu = true;
        quitAD = true;

        Time.timeScale = 1;
    }

    /// <summary>
    /// The two ifs are separate, so both level select and settings close if both flags are set.
    /// Level select shows no menu panel here and relies on Update to show it again.
    /// </summary>
    public void BackFunc()
    {
        isPlay = false;
        playSound();

        if (isLevelSelect)
        {
            isLevelSelect = false;
            isMainMenu = true;
            levelScreenpanel.SetActive(false);

            Time.timeScale = 1;

        }
        if (isSetting)
        {

            isSetting = false;
            isMainMenu = true;
            settingPanel.SetActive(false);

            MenuPanel.SetActive(true);
        }
    }
    void playAnim()
    {
        // LoadScene is called by name after 0.85 seconds, so the loading panel and its "loading"
        // clip play before the heavy load starts; renaming LoadScene without changing this string
        // would silently skip the load.
        this.Invoke("LoadScene", 0.85f);
        loading_Panel.SetActive(true);
        loading_Panel.GetComponent<Animation>().Play("loading");
    }

    void LoadScene()
    {
        // Assigning async is what makes Update start drawing progress on the bar and the bike.
        async = SceneManager.LoadSceneAsync(levelname);
        LoadALevel(levelname);
        // Hides the back button from this point, through the check in Update.
        isloading = true;
    }

    //Level click function on which to load to next level level index 
    public void level_1()
    {
        // clickOnce allows one level start per menu visit, so a second tap cannot start another
        // load. It is cleared only where a level starts, and only Start sets it back to true.
        if (clickOnce)

        {
            // EnvNumber is saved before the scene loads so that code in the loaded scene can read
            // which level was chosen. Level 1 has no clear-key check and is always playable.
            PlayerPrefs.SetInt("EnvNumber", 1);
            PlayerPrefs.Save();
            levelname = "GamePlay";
            playSound();
            playAnim();
            isLevelSelect = false;
            // GetInt returns 0 for a missing key, so the ad call runs unless Removeads has been
            // stored as something other than 0.
            if (PlayerPrefs.GetInt("Removeads") == 0)
            {
                    AdsManager.Instance.showAdmobUnity();
    }
            // Cleared only after a load has been started, so a tap on a locked level in the other
            // handlers does not use up the one allowed start.
            clickOnce = false;
        }

    }

    public void level_2()
    {
        if (clickOnce)
        {
            // Level N needs the clear key of the level before it, the same key Awake uses for this
            // button's lock overlay. Levels 2, 5, 9 and 12 load "Beach"; every other level loads
            // "GamePlay". All of them set EnvNumber to their own number.
            if (PlayerPrefs.GetString("LevelaClear") == "True")
            {

                PlayerPrefs.SetInt("EnvNumber", 2);
                PlayerPrefs.Save();
                levelname = "Beach";
                playSound();
                playAnim();

                isLevelSelect = false;
                if (PlayerPrefs.GetInt("Removeads") == 0)
                {
                    AdsManager.Instance.showAdmobUnity();
                }

                clickOnce = false;
            }
        }
    }
    public void level_3()
    {
        if (clickOnce)
        {
            if (PlayerPrefs.GetString("LevelbClear") == "True")
            {
                PlayerPrefs.SetInt("EnvNumber", 3);
                PlayerPrefs.Save();
                levelname = "GamePlay";
                playSound();
                playAnim();
                isLevelSelect = false;
                if (PlayerPrefs.GetInt("Removeads") == 0)
                {
                    AdsManager.Instance.showAdmobUnity();
                }

                clickOnce = false;
            }
        }
    }
    public void level_4()
    {
        if (clickOnce)
        {
            if (PlayerPrefs.GetString("LevelcClear") == "True")
            {
                PlayerPrefs.SetInt("EnvNumber", 4);
                PlayerPrefs.Save();

                levelname = "GamePlay";
                playSound();
                playAnim();
                isLevelSelect = false;
                if (PlayerPrefs.GetInt("Removeads") == 0)
                {
                    AdsManager.Instance.showAdmobUnity();
                }
                clickOnce = false;
            }
        }

    }
    public void level_5()
    {
        if (clickOnce)
        {
            if (PlayerPrefs.GetString("LeveldClear") == "True")
            {
                PlayerPrefs.SetInt("EnvNumber", 5);
                PlayerPrefs.Save();
                levelname = "Beach";
                playSound();
                playAnim();
                isLevelSelect = false;
                if (PlayerPrefs.GetInt("Removeads") == 0)
                {
                    AdsManager.Instance.showAdmobUnity();
                }
                clickOnce = false;
            }
        }
    }

    public void level_6()
    {
        if (clickOnce)
        {
            if (PlayerPrefs.GetString("LeveleClear") == "True")
            {
                PlayerPrefs.SetInt("EnvNumber", 6);
                PlayerPrefs.Save();
                levelname = "GamePlay";
                playSound();
                playAnim();
                isLevelSelect = false;
                if (PlayerPrefs.GetInt("Removeads") == 0)
                {
                    AdsManager.Instance.showAdmobUnity();
                }
                clickOnce = false;
            }
        }
    }
    public void level_7()
    {
        if (clickOnce)
        {
            if (PlayerPrefs.GetString("LevelFClear") == "True")
            {
                PlayerPrefs.SetInt("EnvNumber", 7);
                PlayerPrefs.Save();
                levelname = "GamePlay";
                playSound();
                playAnim();

                isLevelSelect = false;
                if (PlayerPrefs.GetInt("Removeads") == 0)
                {
                    AdsManager.Instance.showAdmobUnity();
                }
                clickOnce = false;
            }
        }
    }
    public void level_8()
    {
        if (clickOnce)
        {
            if (PlayerPrefs.GetString("LevelGClear") == "True")
            {
                PlayerPrefs.SetInt("EnvNumber", 8);
                PlayerPrefs.Save();
                levelname = "GamePlay";
                playSound();
                playAnim();
                isLevelSelect = false;
                if (PlayerPrefs.GetInt("Removeads") == 0)
                {
                    AdsManager.Instance.showAdmobUnity();
                }
                clickOnce = false;
            }
        }
    }
    public void level_9()
    {
        if (clickOnce)
        {
            if (PlayerPrefs.GetString("LevelHClear") == "True")
            {
                PlayerPrefs.SetInt("EnvNumber", 9);
                PlayerPrefs.Save();
                levelname = "Beach";
                playSound();
                playAnim();
                isLevelSelect = false; if (PlayerPrefs.GetInt("Removeads") == 0)
                {
                    AdsManager.Instance.showAdmobUnity();
                }
                clickOnce = false;
            }
        }
    }
    public void level_10()
    {
        if (clickOnce)
        {
            if (PlayerPrefs.GetString("LevelJClear") == "True")
            {
                PlayerPrefs.SetInt("EnvNumber", 10);
                PlayerPrefs.Save();
                levelname = "GamePlay";
                playSound();
                playAnim();
                isLevelSelect = false;
                if (PlayerPrefs.GetInt("Removeads") == 0)
                {
                    AdsManager.Instance.showAdmobUnity();
                }
                clickOnce = false;
            }
        }
    }

    public void level_11()
    {
        if (clickOnce)
        {
            if (PlayerPrefs.GetString("LevelKClear") == "True")
            {
                PlayerPrefs.SetInt("EnvNumber", 11);
                PlayerPrefs.Save();
                levelname = "GamePlay";
                playSound();
                playAnim();
                isLevelSelect = false;
                if (PlayerPrefs.GetInt("Removeads") == 0)
                {
                    AdsManager.Instance.showAdmobUnity();
                }
                clickOnce = false;
            }
        }
    }
    public void level_12()
    {
        if (clickOnce)
        {
            if (PlayerPrefs.GetString("LevelLClear") == "True")
            {
                PlayerPrefs.SetInt("EnvNumber", 12);
                PlayerPrefs.Save();
                levelname = "Beach";
                playSound();
                playAnim();
                isLevelSelect = false;
                if (PlayerPrefs.GetInt("Removeads") == 0)
                {
                    AdsManager.Instance.showAdmobUnity();
                }
                clickOnce = false;
            }
        }
    }
    public void level_13()
    {
        if (clickOnce)
        {
            if (PlayerPrefs.GetString("LevelMClear") == "True")
            {
                PlayerPrefs.SetInt("EnvNumber", 13);
                PlayerPrefs.Save();
                levelname = "GamePlay";
                playSound();
                playAnim();
                isLevelSelect = false;
                if (PlayerPrefs.GetInt("Removeads") == 0)
                {
                    AdsManager.Instance.showAdmobUnity();
                }
                clickOnce = false;
            }
        }
    }
    public void level_14()
    {
        if (clickOnce)
        {
            if (PlayerPrefs.GetString("LevelNClear") == "True")
            {
                PlayerPrefs.SetInt("EnvNumber", 14);
                PlayerPrefs.Save();
                levelname = "GamePlay";
                playSound();
                playAnim();
                isLevelSelect = false;
                if (PlayerPrefs.GetInt("Removeads") == 0)
                {
                    AdsManager.Instance.showAdmobUnity();
                }
                clickOnce = false;
            }
        }
    }
    public void level_15()
    {
        if (clickOnce)
        {
            if (PlayerPrefs.GetString("LevelOClear") == "True")
            {
                PlayerPrefs.SetInt("EnvNumber", 15);
                PlayerPrefs.Save();
                levelname = "GamePlay";
                playSound();
                playAnim();
                isLevelSelect = false;
                if (PlayerPrefs.GetInt("Removeads") == 0)
                {
                    AdsManager.Instance.showAdmobUnity();
                }
                clickOnce = false;
            }
        }
    }
    
    public void ToggleSound()
    {
        playSound();

        // Flips the cached flag, not the pref, so it relies on Awake having set SoundOn to match
        // the stored value.
        SoundOn = !SoundOn;
        soundOnObj.SetActive(SoundOn);
        soundOffObj.SetActive(!SoundOn);
        if (!SoundOn)
        {
            // Writes the same two strings that Awake and Update compare against, so those checks
            // stay consistent.
            PlayerPrefs.SetString("SoundOn", "False");
        }
        else if (SoundOn)
        {
            PlayerPrefs.SetString("SoundOn", "True");
        }
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Wired to the icon shown while music is on, so pressing it turns music off. The icons are
    /// switched even when the pref was not "True".
    /// </summary>
    public void musicOnFunc()
    {
        playSound();

        if (PlayerPrefs.GetString("MusicOn") == "True")
        {
            // Stopping here gives silence at once; Update would also stop the track on the next
            // frame once the pref says "False".
            Bgaudio.Stop();
            PlayerPrefs.SetString("MusicOn", "False");
            PlayerPrefs.Save();
        }

        MusicOnObj.SetActive(false);
        MusicOffObj.SetActive(true);


    }

    /// <summary>
    /// The opposite of musicOnFunc. It starts the track directly, because playmusiconce is normally
    /// already false and Update would not start it again.
    /// </summary>
    public void musicOffFunc()
    {
        playSound();
        if (PlayerPrefs.GetString("MusicOn") == "False")
        {
            Bgaudio.Play();
            PlayerPrefs.SetString("MusicOn", "True");
            PlayerPrefs.Save();
        }

        MusicOnObj.SetActive(true);
        MusicOffObj.SetActive(false);

    }

    /// <summary>
    /// Reads the pref on each click, so a change from ToggleSound applies to the very next button
    /// press.
    /// </summary>
    private void playSound()
    {
        if (PlayerPrefs.GetString("SoundOn") == "True")
        {

            audio.PlayOneShot(btnclickSound);
        }
    }

    public void rate_us()
    {
        playSound();
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.evrevia.extreme.water.slide.adventure");
    }

    public void privacy_Func()
    {
        Application.OpenURL("http://www.quarero.com/privacy.htm");

    }

    /// <summary>
    /// An iterator method: its body, including the load call, runs only when the returned
    /// enumerator is stepped, as when it is run as a coroutine.
    /// </summary>
    IEnumerator LoadALevel(string levelname)
    {
        async = Application.LoadLevelAsync(levelname);
        yield return async;
    }

}
