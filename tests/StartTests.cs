using UnityEngine;
using Xunit;

public class StartTests : Game
{
	[Fact]
	public void SplashNewOpensTheMainMenuAfterOneSecond()
	{
		Open("Logo2");
		Do("wait 0.9");
		Assert.Equal("Logo2", Scene);
		Do("wait 0.2");
		Assert.Equal("mainMenu", Scene);
	}
}
