/*
 * Runs the in-level interface for one scene. Start applies saved choices: which player and boat
 * models are shown, whether music plays, and which level object matches the saved level number. It
 * also resets the static state. Each frame, Update handles the Escape pause toggle and watches the
 * static GameOver and isLevelclear flags. It shows the matching panel, stops the player's mover
 * and requests an ad once per scene load. On a clear it also pays coins and moves saved progress
 * forward through setPref. The button handlers pause, resume, restart or leave the scene.
 */
using UnityEngine.Advertisements;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GUIBeach : MonoBehaviour
{
    /// <summary>
    /// Static, so these values survive a scene reload; Start resets both to false for each new
    /// scene.
    /// </summary>
    public static bool GameOver, isLevelclear;
    public GameObject gmOvrpanel;
    public GameObject LvlClearPanel, pausePanel, IdleStatePanel;
    public GameObject _level1, _level2, _level3, _level4, _level5, panelLeft, panelRight;
    public static bool isQuit;
    public AudioClip btnclickSound;
    public GameObject game_music;
    private AudioSource audio;
    private AudioSource myAudio;
    /// <summary>
    /// Only setOnce gets an initializer here, but Start sets all three to true anyway.
    /// </summary>
    private bool once, doOnce, setOnce = true;
    public static bool IsPause = false;
    private int levelNumbr;
    private string levelname;
    /// <summary>
    /// True while the game is running and false while paused; the Escape handler uses it to decide
    /// whether a press pauses or resumes.
    /// </summary>
    public static bool callAdOnce;
    /// <summary>
    /// Latches that let the level-clear and level-fail ads, and the Stop calls beside them, run
    /// once per scene load.
    /// </summary>
    private bool isLvlclearAd, isLvlFailAd;

    public Text LNum;
    public Text Lnum1;

    public GameObject player_1, player_2, player_3, D_player, boat_1, boat_2, boat_3, D_boat;


    public GameObject mainPlayer;

    private void Awake()
    {
        // game_music must carry an AudioSource; the music is started or stopped from it in Start.
        audio = game_music.GetComponent<AudioSource>();
        myAudio = GetComponent<AudioSource>();
    }

    private void Start()
    {
        // The "Player" value picks which of the four player models is shown. Values 0 to 3 leave
        // exactly one model active. Any other value leaves the models as they are in the scene.
        if (PlayerPrefs.GetInt("Player") == 1)
        {
            player_1.SetActive(true);
            player_2.SetActive(false);
            player_3.SetActive(false);
            D_player.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("Player") == 2)
        {
            player_2.SetActive(true);
            D_player.SetActive(false);
            player_1.SetActive(false);
            player_3.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Player") == 3)
        {
            player_3.SetActive(true);
            D_player.SetActive(false);
            player_1.SetActive(false);
            player_2.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("Player") == 0)
        {
            D_player.SetActive(true);
            player_1.SetActive(false);
            player_2.SetActive(false);
            player_3.SetActive(false);
        }

        // Values 1 to 3 only switch on the chosen boat and do not hide the others. Only value 0
        // switches on D_boat and explicitly hides boats 1 to 3.
        if (PlayerPrefs.GetInt("lifeBoatt") == 1)
        {
            boat_1.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("lifeBoatt") == 2)
        {
            boat_2.SetActive(true);
        }
        if (PlayerPrefs.GetInt("lifeBoatt") == 3)
        {
            boat_3.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("lifeBoatt") == 0)
        {
            D_boat.SetActive(true);
            boat_1.SetActive(false);
            boat_2.SetActive(false);
            boat_3.SetActive(false);
        }

        setOnce = true;
        doOnce = true;
        isLvlFailAd = isLvlclearAd = true;
        callAdOnce = true;
        AudioListener.volume = 1f;
        // Music follows the stored "True"/"False" string; a missing or other value leaves the
        // music source as it is.
        if (PlayerPrefs.GetString("MusicOn") == "True")
        {
            audio.Play();
        }
        if (PlayerPrefs.GetString("MusicOn") == "False")
        {
            audio.Stop();
        }
        once = true;
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        // Time.timeScale and the static flags keep their values across scene loads, so they must
        // be reset here. Otherwise the scene could start frozen or already over.
        IsPause = false;
        GameOver = false;
        isLevelclear = false;
        Time.timeScale = 1;
        // Only saved values 2, 5, 9 and 12 choose a level object (_level1 to _level4). Any other
        // value leaves those objects as they are in the scene. _level5 is only ever switched off.
        levelNumbr = PlayerPrefs.GetInt("EnvNumber");
        if (levelNumbr == 2)
        {
            _level1.SetActive(true);
            _level2.SetActive(false);
            _level3.SetActive(false);
            _level4.SetActive(false);
            _level5.SetActive(false);
        }
        else if (levelNumbr == 5)
        {
            _level2.SetActive(true);
            _level1.SetActive(false);
            _level3.SetActive(false);
            _level4.SetActive(false);
            _level5.SetActive(false);
        }
        else if (levelNumbr == 9)
        {
            _level2.SetActive(false);
            _level1.SetActive(false);
            _level3.SetActive(true);
            _level4.SetActive(false);
            _level5.SetActive(false);
        }
        else if (levelNumbr == 12)
        {
            _level2.SetActive(false);
            _level1.SetActive(false);
            _level3.SetActive(false);
            _level4.SetActive(true);
            _level5.SetActive(false);
        }

        gmOvrpanel.SetActive(false);
        LvlClearPanel.SetActive(false);
        // The current scene name is saved under "name" in PlayerPrefs.
        levelname = Application.loadedLevelName;
        PlayerPrefs.SetString("name", levelname);
        PlayerPrefs.Save();
    }

    private void Update()
    {
        // Pausing only works once play has started and before the level ends, so Escape cannot
        // hide the result panels.
        if (playerControl.isGameStart && !GameOver && !isLevelclear)
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                IsPause = !IsPause;
                if (IsPause)
                {
                    pausePanel.SetActive(true);
                    AudioListener.volume = 0;
                    Time.timeScale = 0f;
                    if (PlayerPrefs.GetInt("Removeads") == 0)
                    {
                        AdsManager.Instance.ShowUnityHeyzappAppLovinAdmobStartApp();
                    }
                }

                // With callAdOnce true, the press above just paused, so the flag flips to false.
                // On the next press it is false, so this branch resumes and sets it back. For
                // example: first Escape gives pause with the flag false, and the second Escape
                // gives resume with the flag true.
                if (callAdOnce)
                {
                    callAdOnce = false;
                }
                else
                {
                    callAdOnce = true;
                    mainPlayer.GetComponent<hoMove>().Resume();
                    pausePanel.SetActive(false);
                    AudioListener.volume = 1f;
                    Time.timeScale = 1;
                }

            }
        }

        // This block runs every frame while GameOver is set, so the panel state and muted volume
        // are reapplied each frame. The Stop call and the ad sit behind isLvlFailAd so they happen
        // once.
        if (GameOver)
        {
            isLevelclear = false;
            // Shows the level number read at Start, not the current saved value.
            Lnum1.text = "" + levelNumbr.ToString();
            AudioListener.volume = 0;
            IdleStatePanel.SetActive(false);
            gmOvrpanel.SetActive(true);
            if (isLvlFailAd)
            {
                isLvlFailAd = false;
                mainPlayer.GetComponent<hoMove>().Stop();
                if (PlayerPrefs.GetInt("Removeads") == 0)
                {
                    AdsManager.Instance.ShowHeyzappadmobunityApplovinStartapp();
                }
            }
        }
        // Runs every frame after a clear. setOnce keeps the 200-coin reward and the progress step
        // to a single call. If the coins were added here without it, they would be added once per
        // frame.
        if (isLevelclear)
        {
            print("In Level Clear");
            Time.timeScale = 1;
            IsPause = false;
            GameOver = false;
            AudioListener.volume = 0;
            IdleStatePanel.SetActive(false);
            LvlClearPanel.SetActive(true);
            if (setOnce)
            {
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 200);
                setPref();
                setOnce = false;
            }
            if (isLvlclearAd)
            {
                isLvlclearAd = false;
                mainPlayer.GetComponent<hoMove>().Stop();
                if (PlayerPrefs.GetInt("Removeads") == 0)
                {
                    AdsManager.Instance.ShowUnityAdmobApplovinStartappHeyzab();
                }
            }

        }
    }

    /// <summary>
    /// Opens a fixed external page.
    /// </summary>
    public void link()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.save.bunny.run.chase");
    }

    public void store_Func()
    {
        SceneManager.LoadScene("Shop");
    }

    /// <summary>
    /// Clearing callAdOnce keeps it in step with the Escape handler, so the next Escape press
    /// resumes instead of pausing again.
    /// </summary>
    public void pause_Func()
    {
        IsPause = true;
        pausePanel.SetActive(true);
        AudioListener.volume = 0f;
        Time.timeScale = 0f;
        if (callAdOnce)
        {
            callAdOnce = false;
        }
    }

    /// <summary>
    /// Volume is set back to 1 before the click sound because the end panels leave it at 0.
    /// </summary>
    public void Restart_Func()
    {
        if (PlayerPrefs.GetInt("Removeads") == 0)
        {
            AdsManager.Instance.ShowAppLovinStartappadmob();
        }
        if (PlayerPrefs.GetString("SoundOn") == "True")
        {
            AudioListener.volume = 1;
            myAudio.PlayOneShot(btnclickSound);
        }
        // setPref may already have moved "EnvNumber" one step ahead. Writing back the number
        // cached at Start makes the reload replay the same level. For example, after clearing at 3
        // the saved value is 4, and this resets it to 3.
        PlayerPrefs.SetInt("EnvNumber", levelNumbr);
        PlayerPrefs.Save();
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }

    /// <summary>
    /// Sets the main menu's static flags before loading it.
    /// </summary>
    public void MenuFunc()
    {
        IsPause = false;
        if (PlayerPrefs.GetString("SoundOn") == "True")
        {
            AudioListener.volume = 1;
            myAudio.PlayOneShot(btnclickSound);
        }
        MainMenuScript.isMainMenu = false;
        MainMenuScript.isLevelSelect = true;
        MainMenuScript.showAd = true;
        SceneManager.LoadScene("MainMenu");
    }

    public void ResumeFunc()
    {
        callAdOnce = true;
        IsPause = false;
        pausePanel.SetActive(false);
        Time.timeScale = 1f;
        mainPlayer.GetComponent<hoMove>().Resume();

        AudioListener.volume = 1f;
        if (PlayerPrefs.GetString("SoundOn") == "True")
        {
            myAudio.PlayOneShot(btnclickSound);
        }
    }

    /// <summary>
    /// Restores the time scale before reloading, because a paused scale would carry over into the
    /// reloaded scene.
    /// </summary>
    private void AutoReload()
    {
        Time.timeScale = 1;
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }

    /// <summary>
    /// Moves saved progress forward by one step. It reads "EnvNumber", stores the next number and
    /// records a cleared flag under a per-level key. At 15 it loads the menu scene instead of
    /// stepping further. For example, 3 becomes 4 with "LevelcClear" set to "True". The once flag
    /// limits this to a single step per scene load, even if it is called again. Saved values
    /// outside 1 to 15 change nothing.
    /// </summary>
    public void setPref()
    {
        if (PlayerPrefs.GetInt("EnvNumber") == 1 && once)
        {
            PlayerPrefs.SetInt("EnvNumber", 2);
            PlayerPrefs.SetString("LevelaClear", "True");
            PlayerPrefs.Save();
            once = false;
        }
        else if (PlayerPrefs.GetInt("EnvNumber") == 2 && once)
        {
            PlayerPrefs.SetInt("EnvNumber", 3);
            PlayerPrefs.SetString("LevelbClear", "True");
            PlayerPrefs.Save();
            once = false;
        }
        else if (PlayerPrefs.GetInt("EnvNumber") == 3 && once)
        {
            PlayerPrefs.SetInt("EnvNumber", 4);
            PlayerPrefs.SetString("LevelcClear", "True");
            PlayerPrefs.Save();
            once = false;
        }
        else if (PlayerPrefs.GetInt("EnvNumber") == 4 && once)
        {
            PlayerPrefs.SetInt("EnvNumber", 5);
            PlayerPrefs.SetString("LeveldClear", "True");
            PlayerPrefs.Save();
            once = false;
        }
        else if (PlayerPrefs.GetInt("EnvNumber") == 5 && once)
        {
            PlayerPrefs.SetInt("EnvNumber", 6);
            PlayerPrefs.SetString("LeveleClear", "True");
            PlayerPrefs.Save();
            once = false;
        }
        else if (PlayerPrefs.GetInt("EnvNumber") == 6 && once)
        {
            PlayerPrefs.SetInt("EnvNumber", 7);
            PlayerPrefs.SetString("LevelFClear", "True");
            PlayerPrefs.Save();
            once = false;
        }
        else if (PlayerPrefs.GetInt("EnvNumber") == 7 && once)
        {
            PlayerPrefs.SetInt("EnvNumber", 8);
            PlayerPrefs.SetString("LevelGClear", "True");
            PlayerPrefs.Save();
            once = false;
        }
        else if (PlayerPrefs.GetInt("EnvNumber") == 8 && once)
        {
            PlayerPrefs.SetInt("EnvNumber", 9);
            PlayerPrefs.SetString("LevelHClear", "True");
            PlayerPrefs.Save();
            once = false;
        }
        else if (PlayerPrefs.GetInt("EnvNumber") == 9 && once)
        {
            PlayerPrefs.SetInt("EnvNumber", 10);
            PlayerPrefs.SetString("LevelJClear", "True");
            PlayerPrefs.Save();
            once = false;
        }
        else if (PlayerPrefs.GetInt("EnvNumber") == 10 && once)
        {
            PlayerPrefs.SetInt("EnvNumber", 11);
            PlayerPrefs.SetString("LevelKClear", "True");
            PlayerPrefs.Save();
            once = false;
        }
        else if (PlayerPrefs.GetInt("EnvNumber") == 11 && once)
        {
            PlayerPrefs.SetInt("EnvNumber", 12);
            PlayerPrefs.SetString("LevelLClear", "True");
            PlayerPrefs.Save();
            once = false;
        }
        else if (PlayerPrefs.GetInt("EnvNumber") == 12 && once)
        {
            PlayerPrefs.SetInt("EnvNumber", 13);
            PlayerPrefs.SetString("LevelMClear", "True");
            PlayerPrefs.Save();
            once = false;
        }
        else if (PlayerPrefs.GetInt("EnvNumber") == 13 && once)
        {
            PlayerPrefs.SetInt("EnvNumber", 14);
            PlayerPrefs.SetString("LevelNClear", "True");
            PlayerPrefs.Save();
            once = false;
        }
        else if (PlayerPrefs.GetInt("EnvNumber") == 14 && once)
        {
            PlayerPrefs.SetInt("EnvNumber", 15);
            PlayerPrefs.SetString("LevelOClear", "True");
            PlayerPrefs.Save();
            once = false;
        }
        else if (PlayerPrefs.GetInt("EnvNumber") == 15 && once)
        {
            SceneManager.LoadScene("mainMenu");
            once = false;
        }
    }
    /// <summary>
    /// Leaves through the menu scene with its level-select flags set, rather than loading a level
    /// scene directly.
    /// </summary>
    public void LoadNextLevel()
    {
        if (PlayerPrefs.GetString("SoundOn") == "True")
        {
            myAudio.PlayOneShot(btnclickSound);
        }
        MainMenuScript.isLevelSelect = true;
        MainMenuScript.isMainMenu = false;
        SceneManager.LoadScene("mainMenu");

    }
}
