/*
 * Checks the main menu, settings and level screen, mostly in process through Game, and in one test
 * by running the built game as a separate dotnet process. Launch points that process's
 * XDG_DATA_HOME at a chosen folder, writes every command to its standard input, then closes it and
 * returns all it printed. Two launches that share one folder show which settings outlive a
 * restart.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class MenuTests : Game
{
	static string Launch(string home, string commands)
	{
		// example.dll must sit beside the test assembly, and only standard input and output are
		// redirected.
		ProcessStartInfo start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "example.dll")) { RedirectStandardInput = true, RedirectStandardOutput = true };
		start.Environment["XDG_DATA_HOME"] = home;
		using (Process game = Process.Start(start))
		{
			game.StandardInput.Write(commands);
			// Input is closed before output is read, so the child never waits for more commands
			// while the test waits on its output.
			game.StandardInput.Close();
			return game.StandardOutput.ReadToEnd();
		}
	}

	[Fact]
	public void FirstLaunchPlaysTheMusicWithSoundOnAndARestartKeepsTheSettings()
	{
		// A new folder, so the first launch finds no saved settings.
		string home = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
		Assert.Contains("music started: menuMusic\nsound: btnclickSound\nmusic stopped: menuMusic", Launch(home, "wait 4.5\nclick musicOnFunc\n"));
		// The second launch shares the folder. With music saved off it starts none, and prefs
		// prints both settings as stored.
		string again = Launch(home, "wait 4.5\nprefs\n");
		Assert.DoesNotContain("music started", again);
		Assert.Contains("SoundOn = True\nMusicOn = False", again);
	}

	[Fact]
	public void SoundAndMusicButtonsSwitchTheIconsSaveTheSettingAndTheMusic()
	{
		Open("mainMenu");
		Do("click settingFunc", "click musicOnFunc");
		// musicOnFunc is the button shown while music plays. Clicking it saves MusicOn as False
		// and swaps the icons.
		Assert.Equal("False", PlayerPrefs.GetString("MusicOn"));
		Assert.True(Shown("MusicOffObj") && !Shown("MusicOnObj"));
		Do("click ToggleSound", "click musicOffFunc");
		// Muting sound doesn't stop the music, since musicOffFunc still restarts menuMusic after
		// ToggleSound.
		Assert.EndsWith("sound: btnclickSound\nmusic stopped: menuMusic\nsound: btnclickSound\nmusic started: menuMusic\n", Seen);
		Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
		Assert.True(Shown("soundOffObj") && !Shown("soundOnObj") && Shown("MusicOnObj"));
		Do("click ToggleSound");
		// Turning sound back on prints nothing further.
		Assert.EndsWith("music started: menuMusic\n", Seen);
		Assert.True(Shown("soundOnObj"));
	}

	[Fact]
	public void SettingsOpenAndBackOrTheBackKeyReturnToTheMainPage()
	{
		Open("mainMenu");
		Do("click settingFunc");
		Assert.True(Shown("settingPanel") && !Shown("MenuPanel"));
		Do("click BackFunc");
		Assert.True(!Shown("settingPanel") && Shown("MenuPanel"));
		Do("click settingFunc", "key Escape");
		Assert.True(!Shown("settingPanel") && Shown("MenuPanel"));
	}

	[Fact]
	public void BackKeyOnTheMainPageOpensTheQuitPromptWithOneAd()
	{
		Open("mainMenu");
		Do("wait 0.1", "key Escape");
		Assert.True(Shown("quitPanel") && !Shown("MenuPanel"));
		Do("key Escape");
		Assert.True(!Shown("quitPanel") && Shown("MenuPanel"));
		// Ads are turned off after the first prompt, so the single ad counted below comes from
		// that first prompt.
		PlayerPrefs.SetInt("Removeads", 1);
		Do("key Escape", "click NoFunc");
		Assert.True(!Shown("quitPanel") && Shown("MenuPanel"));
		Assert.Single(Regex.Matches(Seen, "ad shown: AppLovin"));
		Do("key Escape", "click yesFunc");
		// yesFunc sets Engine.quit.
		Assert.True(Engine.quit);
	}

	[Fact]
	public void LocksFollowTheClearKeysAndOnlyAnUnlockedLevelStartsWithItsLoadingScreen()
	{
		PlayerPrefs.SetString("LevelaClear", "True");
		Open("Splash");
		Do("wait 5.3");
		// LevelaClear opens level 2 only. Clicking locked level 3 leaves EnvNumber at 0 and shows
		// no ad.
		Assert.True(!Shown("level2_Lock") && Shown("Level3_Lock"));
		Do("click level_3 Level3", "wait 2");
		Assert.Equal(0, PlayerPrefs.GetInt("EnvNumber"));
		Assert.DoesNotContain("ad shown", Seen);
		Do("click level_2 Level2");
		Assert.Equal(2, PlayerPrefs.GetInt("EnvNumber"));
		Assert.Equal("loading", Find("loading_Panel").GetComponent<Animation>().playing);
		Assert.Contains("ad shown: AdMob", Seen);
		Do("wait 0.88");
		float progress = Find("loadingBar").GetComponent<UnityEngine.UI.Image>().fillAmount;
		Assert.InRange(progress, 0.2f, 0.8f);
		// The bike rides the bar: its x equals fill amount times 700. Level 2's Beach scene has
		// loaded by 0.98 s.
		Assert.Equal(progress * 700, Find("bike").transform.localPosition.x, 3);
		Do("wait 0.1");
		Assert.Equal("Beach", Scene);
	}

	[Fact]
	public void LevelOneAlwaysStartsWithNoAdOnceAdsAreRemovedAndHomeShowsTheMainPage()
	{
		// With ads off, level 1 starts GamePlay with EnvNumber 1 and no ad.
		PlayerPrefs.SetInt("Removeads", 1);
		Open("Splash");
		Do("wait 5.3", "click home");
		Assert.True(!Shown("levelScreenpanel") && Shown("MenuPanel"));
		Do("click level_1", "wait 1");
		Assert.Equal("GamePlay", Scene);
		Assert.Equal(1, PlayerPrefs.GetInt("EnvNumber"));
		Assert.DoesNotContain("ad shown", Seen);
	}

	[Fact]
	public void PlayAndStoreOpenTheShop()
	{
		Open("mainMenu");
		Do("click playfunc");
		Assert.Equal("Shop", Scene);
		Open("mainMenu");
		Do("click store_Func");
		Assert.Equal("Shop", Scene);
	}

	[Fact]
	public void LinksOpenTheirAddressesAndShareHandsTitleAndLinkToTheAndroidPlugin()
	{
		Open("mainMenu");
		Do("click Moregames", "click rate_us", "click privacy_Func", "click link", "click shareFunc");
		// Five clicks give four URL opens. Share passes the title, a literal backslash-n and a
		// link to the plugin call.
		Assert.Equal(4, Regex.Matches(Seen, "open URL: http").Count);
		Assert.Contains("Android call: com.myplugin.test.ShareClass.ShareOnClick(Water Slide Adventure 3D\\nhttps://", Seen);
	}
}
