/*
 * Drives each menu scene end to end through the inherited Game helpers: a test starts a scene by
 * name, feeds frames, keys and clicks through Do and Click, then checks the active scene, saved
 * values read back with Pref, and GUI text found by style name with Texts. Values set with
 * PlayerPrefs.SetFloat before the first frame model earlier play, so they must come before the Do
 * call that runs the scene's first frame. Several tests walk from one scene to the next, so the
 * scene table and these saved keys must stay in step with the scripts.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Game
{
	[Fact]
	public void SplashFliesByAndReachesHomeByItself()
	{
		// Left alone for 300 frames, which is 5 s at 1/60 s a frame, the splash moves on to Home,
		// and the bird's Open animation is printed exactly once on the way.
		Start("Splash");
		Do("frames 300");
		Assert.Equal("Home", Scene);
		Assert.Single(printed, "Bird: Animation.Play(Open)");
	}

	[Fact]
	public void SplashTapSkipsOnlyOnceBothBestsExist()
	{
		Start("Splash");
		PlayerPrefs.SetFloat("CScore", 10);
		// With only the CScore best saved the tap is ignored; the skip needs both CScore and
		// LScore.
		Do("click 5 5");
		Assert.Equal("Splash", Scene);
		PlayerPrefs.SetFloat("LScore", 10);
		Do("click 5 5");
		Assert.Equal("Home", Scene);
	}

	[Fact]
	public void HomeWritesFirstRunDefaultsAndEachButtonLoadsItsScene()
	{
		Start("Home");
		// Escape on Home quits rather than loading a scene.
		Do("key Escape");
		Assert.True(Engine.Quitting);
		string[,] buttons = { { "arcade", "Landscape" }, { "timeat", "Campaign" }, { "options", "Options" },
			{ "obj", "Objectives" }, { "shop", "Shop" }, { "home", "DiverStore" } };
		// Home is restarted for every button so that each first frame writes the first-run
		// defaults, xp 6000 and shield 5, before the click.
		for (int i = 0; i < buttons.GetLength(0); i++)
		{
			Start("Home");
			Do("frames 1");
			Assert.Equal(6000, Pref("xp"));
			Assert.Equal(5, Pref("shield"));
			Click(buttons[i, 0]);
			Assert.Equal(buttons[i, 1], Scene);
		}
	}

	[Fact]
	public void HomeKeepsProgressOnceABestExists()
	{
		Start("Home");
		PlayerPrefs.SetFloat("LScore", 100);
		PlayerPrefs.SetFloat("xp", 42);
		// With an LScore best already saved, the first frame leaves the saved xp of 42 and the tut
		// flag at 0 instead of writing defaults.
		Do("frames 1");
		Assert.Equal(42, Pref("xp"));
		Assert.Equal(0, Pref("tut"));
	}

	[Fact]
	public void OptionsToggleSoundAndTutorialAndKeepTheDeadZoneWithin0And008()
	{
		Start("Options");
		Do("frames 1");
		// Two clicks on the first boff element leave both volume and tut at 1; bon at index 1 then
		// sets tut back to 0.
		Click("boff", 0);
		Click("boff", 0);
		Assert.Equal(1, Pref("volume"));
		Assert.Equal(1, Pref("tut"));
		Click("bon", 1);
		Assert.Equal(0, Pref("tut"));
		// The dead zone "as" stays at 0 when plus is clicked at 0, and five minus clicks stop at
		// the 0.08 cap, where the slider button sits at Screen.width / 3.49.
		Click("plus");
		Assert.Equal(0, Pref("as"));
		for (int i = 0; i < 5; i++)
			Click("minus");
		Assert.Equal(0.08f, Pref("as"));
		Assert.Equal(Screen.width / 3.49f, Engine.Gui.Single(element => element.style.name == "sbut").rect.x);
		Click("Home");
		Assert.Equal("Home", Scene);
	}

	[Fact]
	public void ShopRefusesAShieldWhenAirMilesAreShortThenSellsOne()
	{
		Start("Shop");
		Do("frames 1");
		// With no air miles the shield buy is refused; with exactly 500 it goes through and leaves
		// xp at 0, so a shield costs 500.
		Click("buy", 0);
		Assert.Equal(0, Pref("shield"));
		PlayerPrefs.SetFloat("xp", 500);
		Click("buy", 0);
		Assert.Equal(1, Pref("shield"));
		Assert.Equal(0, Pref("xp"));
	}

	[Fact]
	public void ShopUpgradesChargeTheShownPriceUpToFiveLevels()
	{
		Start("Shop");
		PlayerPrefs.SetFloat("xp", 2499);
		Do("frames 1");
		// 2499 xp cannot buy the first level, while 30000 drops to 27500, so a level costs 2500;
		// mtimer going from 4 to 5 costs another 2500 and leaves only one upgrade label, and buy
		// index 1 adds a revive for 5000, 25000 to 20000.
		Click("upgrade", 1);
		Assert.Equal(0, Pref("stimer"));
		PlayerPrefs.SetFloat("xp", 30000);
		Click("upgrade", 1);
		Assert.Equal(1, Pref("stimer"));
		Assert.Equal(27500, Pref("xp"));
		PlayerPrefs.SetFloat("mtimer", 4);
		Click("upgrade", 0);
		Assert.Equal(5, Pref("mtimer"));
		Assert.Equal(25000, Pref("xp"));
		Assert.Single(Texts("upgrade"));
		Click("buy", 1);
		Assert.Equal(1, Pref("revive"));
		Assert.Equal(20000, Pref("xp"));
	}

	[Fact]
	public void DiverStoreUnlocksALockedDiverOnceForItsPrice()
	{
		Start("DiverStore");
		PlayerPrefs.SetFloat("xp", 2999);
		Do("frames 1");
		// 2999 xp is one short of diver 4's price of 3000, so nothing changes and all 7 lock
		// labels stay.
		Click("diver4");
		Assert.Equal(0, Pref("Diver"));
		Assert.Equal(7, Texts("lck").Length);
		PlayerPrefs.SetFloat("xp", 3000);
		Click("diver4");
		Assert.Equal(4, Pref("Diver"));
		Assert.Equal(1, Pref("Diver4"));
		Assert.Equal(6, Texts("lck").Length);
		// Picking diver 2 and then diver 4 again reselects diver 4 with no second charge, leaving
		// xp at 0.
		Click("diver2");
		Click("diver4");
		Assert.Equal(4, Pref("Diver"));
		Assert.Equal(0, Pref("xp"));
	}

	[Fact]
	public void CoursePickerBuysACourseThenPlaysTheTutorialFirst()
	{
		Start("Landscape");
		PlayerPrefs.SetFloat("xp", 5000);
		PlayerPrefs.SetFloat("tut", 1);
		Do("frames 1");
		// The first click buys the Snow course for all 5000 xp; the second, with tut at 1, plays
		// TutLand first and records the choice in Stats.Ltheme as 1.
		Click("stheme");
		Assert.Equal(1, Pref("Snow"));
		Assert.Equal(0, Pref("xp"));
		Click("stheme");
		Assert.Equal("TutLand", Scene);
		Assert.Equal(1, Stats.Ltheme);
	}

	[Fact]
	public void CoursePickerShowsTimeTrialBestsAndLoadsTimeTrialScenesAfterATimeTrialRun()
	{
		Start("Landscape");
		foreach (string key in new[] { "Snow", "Green", "Rock" })
			PlayerPrefs.SetFloat(key, 1);
		PlayerPrefs.SetFloat("CTTScore", 1);
		PlayerPrefs.SetFloat("SLTTScore", 2);
		PlayerPrefs.SetFloat("GLTTScore", 3);
		PlayerPrefs.SetFloat("RLTTScore", 4);
		// With TT set the picker shows the time-trial bests in the order CTTScore, SLTTScore,
		// GLTTScore, RLTTScore, each with a leading space, and loads the TT scene.
		Stats.TT = 1;
		Do("frames 1");
		Assert.Equal(new[] { " 1", " 2", " 3", " 4" }, Texts("score"));
		Click("stheme");
		Assert.Equal("SnowMTT", Scene);
	}

	[Fact]
	public void TimeTrialPickerBuysACourseForTenThousandThenShowsItsTimeTrialBestAndLoadsIt()
	{
		Start("Campaign");
		PlayerPrefs.SetFloat("xp", 12500);
		PlayerPrefs.SetFloat("RLTTScore", 7);
		Do("frames 1");
		// Buying the Rocky course costs 10000, 12500 down to 2500; the still-locked Green course
		// leaves the scene as it is, and a second Rocky click loads RockyMTT.
		Click("rtheme");
		Assert.Equal(2500, Pref("xp"));
		Assert.Equal(" 7", Texts("score")[2]);
		Click("gtheme");
		Assert.Equal("Campaign", Scene);
		Click("rtheme");
		Assert.Equal("RockyMTT", Scene);
	}

	[Fact]
	public void ObjectivesPageShowsTheStoredLevelsObjectivesWithTotals()
	{
		Start("Objectives");
		PlayerPrefs.SetFloat("Playerlevel", 1);
		PlayerPrefs.SetFloat("Tam", 150);
		PlayerPrefs.SetFloat("o2", 1);
		Do("frames 1");
		// Level 1's objectives show progress after two tabs, here the 150 stored in Tam, and o2 at
		// 1 draws a single tick; going home sets Stats.p back to 0.
		Assert.Equal(new[] { "Earn 200 airmiles\t\t150", "Earn 30000 points\t\t0", "Survive for 60 seconds in a game" }, Texts("text"));
		Assert.Single(Texts("tick"));
		Click("home");
		Assert.Equal("Home", Scene);
		Assert.Equal(0, Stats.p);
	}

	[Fact]
	public void LoadingLabelShowsWhileASceneChangeIsPending()
	{
		Start("Home");
		Do("frames 1");
		Assert.Empty(Texts("lstyle"));
		Rect shop = Engine.Gui.Single(element => element.style.name == "shop").rect;
		// The mouse is pressed directly and one frame run so the label can be seen on the frame
		// where the change to Shop is pending; the next frame clears it.
		Engine.PressMouse(new Vector3(shop.x + 1, shop.y + 1, 0));
		Engine.Frame();
		Assert.Equal(new[] { "Loading..." }, Texts("lstyle"));
		Assert.Equal("Shop", Scene);
		Do("frames 1");
		Assert.Empty(Texts("lstyle"));
	}
}
