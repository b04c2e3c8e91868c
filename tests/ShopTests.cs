/*
 * Drives the Shop scene: categories, item buttons, buying with coins or through the store,
 * equipping and leaving. Shop reads the ShopController on the Shop object to see which item model
 * is active. Highlighted reports whether a button's first child is active. Coins and ownership
 * live in prefs, TotalCoins and per-item strings such as myBoy set to "true", so tests seed them
 * before Open and read them after clicks.
 */
using UnityEngine;
using Xunit;

public class ShopTests : Game
{
	static ShopController Shop { get { return Find("Shop").GetComponent<ShopController>(); } }
	/// <summary>
	/// GetChild(0) needs the button to have at least one child.
	/// </summary>
	static bool Highlighted(string button) { return Find(button).transform.GetChild(0).gameObject.activeSelf; }

	[Fact]
	public void OpeningPlaysTheMusicAndShowsTheCoinsAndTheLockedBoyWithItsPrice()
	{
		PlayerPrefs.SetString("MusicOn", "True");
		PlayerPrefs.SetInt("TotalCoins", 1234);
		// With no item chosen, the shop shows boych, locked, at 3000.
		Open("Shop");
		Do("wait 0.1");
		Assert.Contains("music started: shopMusic", Seen);
		Assert.Equal("1234", Text("totalcointext"));
		Assert.Equal("3000", Text("priceText"));
		Assert.True(Shown("boych") && Shown("boyLock") && Shown("priceBtn") && Shown("buyBtn"));
	}

	[Fact]
	public void CategoriesAndItemsShowTheItemWithItsPriceLockButtonsAndHighlight()
	{
		// The lowercase "true" marks the fish as owned, so it offers equip rather than buy.
		PlayerPrefs.SetString("myFish", "true");
		Open("Shop");
		Do("click lifeBoatbtn_func", "click fish_Func fish");
		Assert.True(Shop.fish.activeSelf && !Shop.lifeTube.activeSelf && !Shop.boych.activeSelf);
		Assert.Equal("8000", Text("priceText"));
		Assert.True(!Shown("fishLock") && Shown("equipBtn") && !Shown("buyBtn") && Highlighted("fish"));
		Do("click seashell_func sea shell");
		Assert.Equal("5000", Text("priceText"));
		Assert.True(Shop.seaShell.activeSelf && Shown("shellLock") && Shown("buyBtn") && !Shown("equipBtn") && Highlighted("sea shell"));
		Do("click coinspackbtn_Func", "click chest_func chest");
		// The chest costs real money, 2.99, and uses buyBtn1 in place of buyBtn.
		Assert.Equal("2.99", Text("priceText"));
		Assert.True(Shop.chestpack.activeSelf && Shown("chestLock") && Shown("chestbuybtn") && Shown("buyBtn1") && !Shown("buyBtn"));
		Do("click banda_func");
		Assert.True(Shop.boych.activeSelf && Shown("boyLock") && Shown("buyBtn"));
	}

	[Fact]
	public void BuyingTakesThePriceAndUnlocksTheItemOrOpensGetCoinsWhenShort()
	{
		PlayerPrefs.SetInt("TotalCoins", 5000);
		Open("Shop");
		// 5000 coins don't cover the male rider, so the get-coins panel opens and nothing is
		// taken.
		Do("click male_Func male", "click Buy_Func");
		Assert.True(Shown("getCoins_Panel") && Shown("maleLock"));
		Assert.Equal(5000, PlayerPrefs.GetInt("TotalCoins"));
		Do("click cancel_Btn", "click boy_Func boyfirst", "click Buy_Func");
		Assert.False(Shown("getCoins_Panel"));
		// The boy costs 3000, which leaves 2000 of the 5000, saved and shown.
		Assert.Equal(2000, PlayerPrefs.GetInt("TotalCoins"));
		Assert.Equal("true", PlayerPrefs.GetString("myBoy"));
		Assert.True(!Shown("boyLock") && !Shown("buyBtn") && Shown("equipBtn"));
		Assert.Equal("2000", Text("totalcointext"));
	}

	[Fact]
	public void EquippingSavesTheRiderAndBoatThatTheNextLevelShows()
	{
		PlayerPrefs.SetString("myMale", "true");
		PlayerPrefs.SetString("myShell", "true");
		Open("Shop");
		Do("click male_Func male", "click is_Equipped");
		// Equipping stores an index: male is Player 2 and the shell is lifeBoatt 2, which GamePlay
		// then shows as male and boat_2.
		Assert.Equal(2, PlayerPrefs.GetInt("Player"));
		Assert.True(Shown("equippedBtn") && !Shown("equipBtn"));
		Do("click lifeBoatbtn_func", "click seashell_func sea shell", "click is_Equipped");
		Assert.Equal(2, PlayerPrefs.GetInt("lifeBoatt"));
		Assert.True(Shown("equippedBtn"));
		Open("GamePlay");
		Do("wait 0.1");
		Assert.True(Shown("male") && !Shown("boy") && !Shown("defaultPlayer") && Shown("boat_2") && !Shown("D_boat"));
	}

	[Fact]
	public void GetCoinsPlaysARewardedVideoThenAddsAThousandCoins()
	{
		PlayerPrefs.SetInt("TotalCoins", 100);
		Open("Shop");
		Do("click female_Func female", "click Buy_Func", "click Get_coins", "wait 0.1");
		Assert.Contains("ad shown: Unity Ads rewardedVideo", Seen);
		// The rewarded video adds 1000, taking 100 to 1100.
		Assert.Equal(1100, PlayerPrefs.GetInt("TotalCoins"));
		Assert.False(Shown("getCoins_Panel"));
	}

	[Fact]
	public void CoinPacksAddNothingUnpaidAndTheirCoinsOnceTheStorePays()
	{
		Open("Shop");
		Do("click coinspackbtn_Func", "click Buy_Func", "wait 0.1");
		// An unpaid purchase writes its failure to Log and adds no coins.
		Assert.Contains("Purchase failed: android.test.purchased", Log);
		Assert.Equal(0, PlayerPrefs.GetInt("TotalCoins"));
		Billing.Store.testPays = true;
		Do("click Buy_Func");
		// Once the store pays, the default pack adds 8000, the sack 12000 and the chest 18000, for
		// totals of 8000, 20000 and 38000.
		Assert.Equal(8000, PlayerPrefs.GetInt("TotalCoins"));
		Do("click sack_func SACK", "click Buy_Func");
		Assert.Equal(20000, PlayerPrefs.GetInt("TotalCoins"));
		Do("click chest_func chest", "click Buy_Func");
		Assert.Equal(38000, PlayerPrefs.GetInt("TotalCoins"));
	}

	[Fact]
	public void BackReturnsToTheMainPageAndNextGoesThroughSplashToTheLevelScreen()
	{
		Open("Shop");
		// The back key, like back_Func, returns to the main page.
		Do("wait 0.1", "key Escape", "wait 0.1");
		Assert.True(Scene == "mainMenu" && Shown("MenuPanel"));
		Open("Shop");
		Do("click back_Func");
		Assert.Equal("mainMenu", Scene);
		Open("Shop");
		Do("click next_Func");
		Assert.Equal("Splash", Scene);
		// Next goes through Splash, which reaches the level screen after 5.3 s.
		Do("wait 5.3");
		Assert.True(Scene == "mainMenu" && Shown("levelScreenpanel"));
	}
}
