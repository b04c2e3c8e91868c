/*
 * Plays levels through the host's commands and checks what the rider, props, panels, prefs and
 * printed output show. Reach unlocks a level by saving the clear key of the level before it, opens
 * Splash and clicks that level's button. Ride goes on from there: it skips the intro and waits
 * until the Path has started moving, so tests can hit or enter props at once. At and Speed read
 * live values that tests compare before and after a wait, to tell whether the run moved or changed
 * pace.
 */
using UnityEngine;
using Xunit;

public class LevelTests : Game
{
	/// <summary>
	/// Indexed by level minus one, and clearing level n saves the key holding clearKeys[n];
	/// clearing level 1 saves LevelaClear. So Reach(3) writes LevelbClear, the mark level 2 leaves.
	/// Index 0 is never read, because level 1 needs no key.
	/// </summary>
	static readonly string[] clearKeys = { "", "a", "b", "c", "d", "e", "F", "G", "H", "J", "K", "L", "M", "N", "O" };

	// From the level screen, as a player reaches a level.
	void Reach(int level)
	{
		// Only the previous level's mark is saved, and the lock test in MenuTests shows that one
		// key is enough to open a level's button.
		if (level > 1) PlayerPrefs.SetString("Level" + clearKeys[level - 1] + "Clear", "True");
		Open("Splash");
		// The 5.3 s wait lets Splash hand over to the level screen before the click, and the last
		// second lets the chosen scene load.
		Do("wait 5.3", "click level_" + level, "wait 1");
	}

	void Ride(int level)
	{
		Reach(level);
		// After the skip the run starts about 4.683 s later, so 4.7 s leaves the Path already
		// moving.
		Do("click stopcam skip", "wait 4.7");
	}

	static Vector3 At(string name) { return Find(name).transform.position; }
	/// <summary>
	/// Reads the hoMove speed field directly, so a ChangeSpeed call shows up here at once.
	/// </summary>
	static float Speed { get { return Find("Path").GetComponent<hoMove>().speed; } }

	[Fact]
	public void SetUpShowsTheSavedRiderBoatSceneryAndSkyAndEasesTheCameraIn()
	{
		// Value 3 for both prefs picks the female rider and boat_3 in place of the defaults.
		PlayerPrefs.SetInt("Player", 3);
		PlayerPrefs.SetInt("lifeBoatt", 3);
		Reach(6);
		Assert.True(Shown("female") && !Shown("defaultPlayer") && Shown("boat_3") && !Shown("D_boat"));
		Assert.True(Shown("_level6") && Shown("snowEnv") && Shown("snowEffect") && !Shown("buildingDay") && !Shown("raineffect"));
		Assert.Equal("snowSky", RenderSettings.skybox.name);
		Assert.Contains("music started: gameMusic", Seen);
		// A skip 2.2 s into the intro leaves the camera between its start and its target, which
		// InRange checks. Two more seconds let it settle at camTarget's height.
		Do("wait 2.2", "click stopcam skip");
		Assert.InRange(At("Main Camera").y, 3.1f, 5.9f);
		Do("wait 2");
		Assert.Equal(At("camTarget").y, At("Main Camera").y, 3);
		// Level 9 loads Beach with the _level3 track shown, not _level1.
		Reach(9);
		Assert.True(Shown("_level3") && !Shown("_level1") && Scene == "Beach");
	}

	[Fact]
	public void SkippingOrRunningOutTheIntroShowsTheStartPanelAndTheRunStartsAfter4683Ms()
	{
		Reach(1);
		Do("click stopcam skip");
		Assert.True(Shown("startPanel") && !Shown("skip") && Shown("Main Camera") && !Shown("backcam"));
		// At 4.62 s the Path is still at z 0, and by 4.82 s it has moved and the start panel is
		// gone, which brackets the 4.683 s start.
		Do("wait 4.62");
		Assert.Equal(0, At("Path").z);
		Do("wait 0.2");
		Assert.True(playerControl.isGameStart && !Shown("startPanel") && At("Path").z > 0);
		// With no skip, level 2's intro runs out between 6.6 s and 6.8 s and then shows the start
		// panel.
		Reach(2);
		Do("wait 6.6");
		Assert.True(Shown("skip"));
		Do("wait 0.2");
		Assert.True(Shown("startPanel") && !Shown("skip"));
	}

	[Fact]
	public void TiltSteersLeansAndAnimatesWithinTheLaneButNotWhilePaused()
	{
		Ride(1);
		// One second of full right tilt puts the rider between x 2.6 and 3.3, leaned 50 to 60
		// degrees, with animator state 1. A left tilt while paused leaves x there.
		Do("tilt 1", "wait 1");
		Assert.InRange(Find("Rider").transform.localPosition.x, 2.6f, 3.3f);
		Assert.InRange(Find("Rider").transform.localEulerAngles.z, 50, 60);
		Assert.Equal(1, Find("defaultPlayer").GetComponent<Animator>().GetInteger("state"));
		Do("click pause_Func", "tilt -1", "wait 0.5");
		Assert.InRange(Find("Rider").transform.localPosition.x, 2.6f, 3.3f);
		Do("click ResumeFunc");
		Ride(2);
		// On level 2, one second of left tilt ends between x -1.7 and -1, with state 2.
		Do("tilt -1", "wait 1");
		Assert.InRange(Find("Rider").transform.localPosition.x, -1.7f, -1);
		Assert.Equal(2, Find("defaultPlayer").GetComponent<Animator>().GetInteger("state"));
	}

	[Fact]
	public void ACoinIsSavedAtOnceAndTheMagnetPullsCoinsInUntilItsBarDrains()
	{
		PlayerPrefs.SetInt("TotalCoins", 10);
		Ride(1);
		// Starting from 10 coins, the pref and coinText1 read 11 straight after one coin, before
		// any level clear.
		Do("enter coin");
		Assert.Equal(11, PlayerPrefs.GetInt("TotalCoins"));
		Assert.Equal("11", Text("coinText1"));
		Assert.True(Shown("coinEffect") && !Shown("coin"));
		Ride(1);
		// By 0.3 s the magnet has drawn the coin within z 20 and taken it. By 1.5 s the bar has
		// drained and isMagnet is off.
		Do("enter Magnet", "wait 0.3");
		Assert.True(Shown("magEffectObj") && !Shown("coin") && At("coin").z < 20);
		Do("wait 1.2");
		Assert.False(Shown("magEffectObj") || playerControl.isMagnet);
	}

	[Fact]
	public void BoostSpeedsTheRunUpUntilItsBarDrainsAndSlowDownHoldsSpeedFiveForThreeSeconds()
	{
		Ride(1);
		// On level 1, Boost lifts Speed from 45 to 55 and is back to 45 within 1.4 s.
		Do("hit Boost");
		Assert.True(Speed == 55 && Shown("BoostEffectObj") && Shown("boostEffect"));
		Do("wait 1.4");
		Assert.True(Speed == 45 && !Shown("BoostEffectObj"));
		Ride(2);
		// Level 2 runs at 15. SlowDown holds 5 through 2.9 s and releases by 3.1 s.
		Do("hit SlowDown");
		Assert.Equal(5, Speed);
		Do("wait 2.9");
		Assert.Equal(5, Speed);
		Do("wait 0.2");
		Assert.Equal(15, Speed);
	}

	[Fact]
	public void AShieldLetsAHurdleThroughKnockedLooseAndShakesTheBeachCamera()
	{
		Ride(2);
		// Saved before the hits, so the shake can be compared with the camera's resting place.
		Vector3 camera = Find("Main Camera").transform.localPosition;
		Do("hit shield");
		Assert.True(Shown("shieldEffect"));
		Do("hit hurdle");
		Assert.True(Shown("right") && !Shown("shieldEffect"));
		// The expected value is the bitwise complement of FreezeAll, so none of its freeze bits
		// remain set.
		Assert.Equal(~RigidbodyConstraints.FreezeAll, Find("hurdle").GetComponent<Rigidbody>().constraints);
		Assert.NotEqual(camera, Find("Main Camera").transform.localPosition);
		Do("wait 0.5");
		Assert.Equal(camera, Find("Main Camera").transform.localPosition);
		// The shield is already spent, so this second hurdle costs the right life icon.
		Do("wait 7.5", "hit hurdle");
		Assert.False(Shown("right"));
	}

	[Fact]
	public void BallAndBucketShowTheirEffectsForTheirTime()
	{
		Ride(1);
		Do("hit Ball", "hit Bucket");
		Assert.True(Shown("ballEffect") && Shown("BallEffectObj") && Shown("splashEffect") && Shown("drops") && !Shown("Bucket"));
		// The ball and splash effects end within 1.5 s, and the drops stay until between 1.5 s and
		// 5.1 s.
		Do("wait 1.5");
		Assert.True(!Shown("ballEffect") && !Shown("BallEffectObj") && !Shown("splashEffect") && Shown("drops"));
		Do("wait 3.6");
		Assert.False(Shown("drops"));
	}

	[Fact]
	public void EachHurdleStopsTheRiderAndTakesALifeAndTheThirdEndsTheGame()
	{
		Ride(1);
		// The first hurdle stops the Path. It is still stopped at 1.6 s and moving again by 1.8 s.
		Do("hit hurdle", "wait 1.6");
		float stopped = At("Path").z;
		Assert.True(!Shown("right") && Shown("center") && Shown("right2") == false);
		Do("wait 0.2");
		Assert.True(At("Path").z > stopped);
		// The third hurdle hides the last life, and the game-over panel appears between 1.9 s and
		// 2.1 s after it.
		Do("hit hurdle", "wait 1.8", "hit hurdle", "wait 1.9");
		Assert.True(!Shown("left") && !Shown("gmOvrpanel"));
		Do("wait 0.2");
		Assert.True(Shown("gmOvrpanel") && !Shown("IdleStatePanel"));
		Assert.Equal("1", Text("Lnum1"));
		Assert.Contains("ad shown: Heyzap", Seen);
		Ride(2);
		Do("hit hurdle", "wait 1.8", "hit hurdle", "wait 1.8", "hit hurdle", "wait 4");
		// On level 2, the Path stays still once the game is over.
		stopped = At("Path").z;
		Do("wait 1");
		Assert.True(Shown("gmOvrpanel") && At("Path").z == stopped);
	}

	[Fact]
	public void RainHidesInsideATunnelAndComesBackAtItsEnd()
	{
		// Level 3 is the track with rain.
		Ride(3);
		Assert.True(Shown("raineffect"));
		Do("hit TunnelStart");
		Assert.False(Shown("raineffect"));
		Do("hit TunnelEnd");
		Assert.True(Shown("raineffect"));
	}

	[Fact]
	public void TheFireIndicatorStopsTheRiderAndShowsTheFire()
	{
		Ride(1);
		Do("enter Fireindicator");
		// Read straight after entering, so the check shows the Path doesn't move at all during the
		// next second.
		float stopped = At("Path").z;
		Do("wait 1");
		Assert.True(Shown("fireimage") && At("Path").z == stopped);
	}

	[Fact]
	public void BackKeyOrPauseButtonPausesMutedWithOneAdAndBackOrResumeGoesOn()
	{
		Ride(1);
		// Seen is sliced from this length, so only ads from this ride are counted.
		int before = Seen.Length;
		Do("key Escape");
		Assert.True(Shown("pausePanel") && AudioListener.volume == 0 && SimpleGUI.IsPause);
		Assert.Contains("ad shown: Unity Ads", Seen);
		Do("key Escape");
		Assert.True(!Shown("pausePanel") && AudioListener.volume == 1 && !SimpleGUI.IsPause);
		Do("click pause_Func", "key Escape", "click pause_Func", "click ResumeFunc");
		Assert.True(!Shown("pausePanel") && AudioListener.volume == 1);
		// Four pauses by key and button give one ad in total, so only the first pause of a ride
		// shows one.
		Assert.Single(System.Text.RegularExpressions.Regex.Matches(Seen.Substring(before), "ad shown"));
	}

	[Fact]
	public void WaterClearsTheLevelWithCoinsTheNextLevelAndAnAdAndLevelFifteenOpensTheMenu()
	{
		Ride(1);
		// The clear panel appears between 0.8 s and 0.9 s after entering the water.
		Do("enter water", "wait 0.8");
		Assert.False(Shown("LvlClearPanel"));
		Do("wait 0.1");
		Assert.True(Shown("LvlClearPanel") && !Shown("IdleStatePanel"));
		// Prefs start empty, so 200 is the reward for a single clear, and EnvNumber 2 points at
		// the next level.
		Assert.Equal(200, PlayerPrefs.GetInt("TotalCoins"));
		Assert.Equal(2, PlayerPrefs.GetInt("EnvNumber"));
		Assert.Equal("True", PlayerPrefs.GetString("LevelaClear"));
		Assert.Contains("ad shown: Unity Ads", Seen);
		Ride(15);
		// Clearing the last level, 15, returns to mainMenu.
		Do("enter water", "wait 1");
		Assert.Equal("mainMenu", Scene);
	}

	[Fact]
	public void AfterARunRestartReplaysTheLevelAndNextLevelOpensTheLevelScreen()
	{
		Ride(4);
		// Restart keeps EnvNumber at 4 and reloads GamePlay with _level4.
		Do("enter water", "wait 1", "click Restart_Func", "wait 0.1");
		Assert.Equal(4, PlayerPrefs.GetInt("EnvNumber"));
		Assert.True(Scene == "GamePlay" && Shown("_level4") && !Shown("LvlClearPanel"));
		Do("click loadNextLevel", "wait 0.1");
		Assert.True(Scene == "mainMenu" && Shown("levelScreenpanel"));
		Ride(5);
		// Level 5's clear panel names its button LoadNextLevel, and it leads to the same level
		// screen.
		Do("enter water", "wait 1", "click LoadNextLevel", "wait 0.1");
		Assert.True(Scene == "mainMenu" && Shown("levelScreenpanel"));
	}

	[Fact]
	public void MenuStoreAndLinkLeaveTheLevel()
	{
		Ride(1);
		// Menu from level 1 shows the main page, while from level 2 it shows the level screen.
		Do("click MenuFunc", "wait 0.1");
		Assert.True(Scene == "mainMenu" && Shown("MenuPanel"));
		Ride(2);
		Do("click MenuFunc", "wait 0.1");
		Assert.True(Scene == "mainMenu" && Shown("levelScreenpanel"));
		Ride(1);
		Do("click link", "click store_Func");
		Assert.Equal("Shop", Scene);
		Assert.Contains("open URL: https://play.google.com/store/apps/details?id=", Seen);
	}

	[Fact]
	public void PropsSpinFaceTheRiderAndArePushed()
	{
		Ride(1);
		float coin = Find("coin").transform.localEulerAngles.y, magnet = Find("MagnetBlueRed").transform.localEulerAngles.y;
		Do("hit beachBall", "wait 0.5");
		// The expected angles are speed times time: the coin at 350°/s and the magnet at 200°/s,
		// over 0.5 s plus one 0.02 s step, give 182° and 104°. Mathf.Repeat folds the difference
		// into 0 to 360, so wraparound doesn't matter.
		Assert.Equal(175 + 350 * 0.02f, Mathf.Repeat(Find("coin").transform.localEulerAngles.y - coin, 360), 0);
		Assert.Equal(100 + 200 * 0.02f, Mathf.Repeat(Find("MagnetBlueRed").transform.localEulerAngles.y - magnet, 360), 0);
		// The sign's forward x should match the direction from the sign to the rider.
		Vector3 facing = (At("Rider") - At("sign")).normalized;
		Assert.Equal(facing.x, Find("sign").transform.forward.x, 3);
		Vector3 floatie = Find("floatie").GetComponent<Rigidbody>().velocity.normalized, forward = Find("Main Camera").transform.forward;
		Assert.True(Vector3.Distance(floatie, forward) < 0.01f);
		// The beach ball speeds up along z for about 1.6 s, then holds a steady velocity.
		float pushed = Find("beachBall").GetComponent<Rigidbody>().velocity.z;
		Do("wait 1.6");
		Assert.True(Find("beachBall").GetComponent<Rigidbody>().velocity.z > pushed);
		pushed = Find("beachBall").GetComponent<Rigidbody>().velocity.z;
		Do("wait 0.5");
		Assert.Equal(pushed, Find("beachBall").GetComponent<Rigidbody>().velocity.z);
		Open("Shop");
		Do("wait 1.02");
		// In the Shop, boych turns to 70 degrees within 1.02 s.
		Assert.Equal(70, Find("boych").transform.localEulerAngles.y, 0);
	}

	[Fact]
	public void TheThrowerLandsItsProjectileOnTheTargetWithASplashOnceTheLevelIsClear()
	{
		Ride(1);
		// Twenty seconds are enough for level 1 to clear. The splash then shows between 2.1 s and
		// 2.2 s after the thrower starts.
		Do("wait 20.1", "on thrower", "wait 2.1");
		Assert.False(Find("thrower").GetComponent<ThrowSimulation>().splashEffect.activeSelf);
		Do("wait 0.1");
		Assert.True(Find("thrower").GetComponent<ThrowSimulation>().splashEffect.activeSelf);
		Assert.Contains("sound: deathSound", Seen);
		Do("wait 2.3");
		Assert.True(Vector3.Distance(At("projectile"), At("throwTarget")) < 0.3f);
	}

	[Fact]
	public void ASlowDownUnderAShieldLeavesTheShieldOn()
	{
		Ride(1);
		// The hurdle comes after the 3 s slow-down has ended, yet the shield still spares every
		// life icon.
		Do("hit shield", "hit SlowDown", "wait 3.5", "hit hurdle");
		Assert.True(Shown("right") && Shown("center"));
	}

	[Fact]
	public void ASlowDownOnGamePlayEndsAfterThreeSeconds()
	{
		Ride(1);
		Do("hit SlowDown", "wait 3.1");
		// Level 1 is back to its base speed of 45.
		Assert.Equal(45, Speed);
	}

	[Fact]
	public void EveryPauseStopsTheRun()
	{
		// All four pairs of level and pause method must freeze the Path for a second and move it
		// again within 0.1 s of resuming.
		foreach (int level in new[] { 1, 2 })
			foreach (string pause in new[] { "key Escape", "click pause_Func" })
			{
				Ride(level);
				Do(pause);
				float paused = At("Path").z;
				Do("wait 1");
				Assert.Equal(paused, At("Path").z);
				Do("click ResumeFunc", "wait 0.1");
				Assert.True(At("Path").z > paused);
			}
	}
}
