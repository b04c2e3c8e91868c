/*
 * Tests that step the start-up scenes through simulated waits and key presses, then check the
 * loaded scene, which objects are shown and whether the engine quit. Each test either starts the
 * engine on the host's scenes or opens one scene directly.
 */
using UnityEngine;
using Xunit;

public class StartTests : Game
{
	[Fact]
	public void LogoShowsTheFaderOneSecondBeforeItsSceneLoads()
	{
		Engine.Start(Host.Scenes);
		Do("wait 1.9");
		Assert.False(Shown("faderBlack"));
		// The fader appears between 1.9 and 2.1 seconds, and the scene changes by 3.1.
		Do("wait 0.2");
		Assert.True(Shown("faderBlack"));
		Do("wait 1");
		Assert.Equal("Logo2", Scene);
	}

	[Fact]
	public void BackKeyOnTheLogoQuitsWhenNoStartAppAdIsOnScreen()
	{
		Engine.Start(Host.Scenes);
		Do("wait 0.1", "key Escape");
		Assert.True(Engine.quit);
		Assert.EndsWith("quit\n", Seen);
	}

	[Fact]
	public void SplashNewOpensTheMainMenuAfterOneSecond()
	{
		Open("Logo2");
		Do("wait 0.9");
		Assert.Equal("Logo2", Scene);
		Do("wait 0.2");
		Assert.Equal("mainMenu", Scene);
	}

	[Fact]
	public void SplashLoadsTheMenuWithTheBarAndCartFollowingItAndOpensTheLevelScreen()
	{
		Open("Splash");
		float cartStart = Find("cart").transform.localPosition.x;
		Do("wait 1.9");
		Assert.False(Shown("Bg"));
		Do("wait 3.14");
		float progress = Find("loadingBar").GetComponent<UnityEngine.UI.Image>().fillAmount;
		Assert.InRange(progress, 0.2f, 0.9f);
		// The cart moves 700 units per full bar, so progress 0.5 puts it 350 right of its start,
		// matched to three decimals.
		Assert.Equal(cartStart + progress * 700, Find("cart").transform.localPosition.x, 3);
		Assert.True(Shown("Bg"));
		Do("wait 0.2");
		Assert.Equal("mainMenu", Scene);
		Do("wait 0.1");
		Assert.True(Shown("levelScreenpanel"));
		Assert.False(Shown("MenuPanel"));
	}
}
