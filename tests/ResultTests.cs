/*
 * Plays runs to their end and checks the result screens: which best each mode and scenery keeps,
 * the running totals added after every run, the one-time course finish bonus, and the Retry, Rtry
 * and Nxt buttons. Each test goes from a play scene through Gameover or GameoverTT and back again,
 * so later assertions depend on what earlier runs saved.
 */
using UnityEngine;
using Xunit;

public class ResultTests : Game
{
	[Fact]
	public void GameoverSavesTheBestOnlyWhenBeatenAndAddsTheObjectiveTotals()
	{
		Start("City");
		Do("frames 99", "crash o", "frames 1");
		Assert.Equal(500, Pref("CScore"));
		Assert.Equal(" 500", Texts("score")[5]);
		Click("Retry");
		Assert.Equal("City", Scene);
		// The second run scores 55, below the 500 best, so CScore stays at 500 while Tscore adds
		// both runs to 555 and Tam and xp each grow to 1.11.
		Do("frames 9", "crash o", "frames 1");
		Assert.Equal(500, Pref("CScore"));
		Assert.Equal(" 55", Texts("score")[3]);
		Assert.Equal(" 500", Texts("score")[5]);
		Assert.Equal(555, Pref("Tscore"));
		Assert.Equal(1.11f, Pref("Tam"), 3);
		Assert.Equal(1.11f, Pref("xp"), 3);
	}

	[Fact]
	public void GameoverKeepsBestsPerModeAndScenery()
	{
		Start("Campaign");
		PlayerPrefs.SetFloat("Green", 1);
		Do("frames 1");
		Click("gtheme");
		// A time-trial run on Green saves its 55 to GLTTScore and LTTScore only, while the normal
		// rerun saves 105 to GLScore and LScore and leaves other sceneries at 0.
		Do("frames 9", "crash o", "frames 1");
		Assert.Equal("greenbg", Engine.Gui[0].style.name);
		Assert.Equal(55, Pref("GLTTScore"));
		Assert.Equal(55, Pref("LTTScore"));
		Assert.Equal(0, Pref("GLScore"));
		Click("Retry");
		Assert.Equal("GreenM", Scene);
		Do("frames 19", "crash o", "frames 1");
		Assert.Equal(105, Pref("GLScore"));
		Assert.Equal(105, Pref("LScore"));
		Assert.Equal(55, Pref("GLTTScore"));
		Assert.Equal(0, Pref("SLScore"));
	}

	[Fact]
	public void CourseResultGivesTheFirstFinishBonusOnceAndNextLoadsTheNextCourse()
	{
		Start("Lvl4");
		// The first finish sets Levels to 1 and pays the bonus, xp 500.1; the second finish only
		// raises L4s from 50 to 105 and xp by 0.21, to 500.31.
		Do("frames 9", "hit finish", "frames 1");
		Assert.Equal("GameoverTT", Scene);
		Assert.Equal(1, Pref("Levels"));
		Assert.Equal(50, Pref("L4s"));
		Assert.Equal(500.1f, Pref("xp"), 3);
		Click("Rtry");
		Assert.Equal("Lvl4", Scene);
		Do("frames 19", "hit finish", "frames 1");
		Assert.Equal(1, Pref("Levels"));
		Assert.Equal(105, Pref("L4s"));
		Assert.Equal(500.31f, Pref("xp"), 3);
		Click("Nxt");
		Assert.Equal("Lvl5", Scene);
	}

	[Fact]
	public void CourseResultOffersNoNextCourseAfterACrash()
	{
		Start("Lvl2");
		// A crash saves no course score, counts no finished level and shows no Nxt button.
		Do("frames 9", "crash o", "frames 1");
		Assert.Equal("GameoverTT", Scene);
		Assert.Empty(Texts("Nxt"));
		Assert.Equal(0, Pref("L2s"));
		Assert.Equal(0, Pref("Levels"));
	}
}
