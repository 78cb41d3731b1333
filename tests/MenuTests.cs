using Xunit;

public class MenuTests : Game
{
	[Fact]
	public void SplashFliesByAndReachesHomeByItself()
	{
		Start("Splash");
		Do("frames 300");
		Assert.Equal("Home", Scene);
		Assert.Contains("Bird: Animation.Play(Open)", printed);
	}

	[Fact]
	public void ShopRefusesAShieldWhenAirMilesAreShortThenSellsOne()
	{
		Start("Shop");
		Do("frames 1");
		Click("buy", 0);
		Assert.Equal(0, Pref("shield"));
		UnityEngine.PlayerPrefs.SetFloat("xp", 500);
		Click("buy", 0);
		Assert.Equal(1, Pref("shield"));
		Assert.Equal(0, Pref("xp"));
	}
}
