/*
 * Runs the play scenes frame by frame and checks flight, steering, scoring, pickups, shields,
 * revives, pause, time trials and tutorials through the player object, Stats, PCollision and saved
 * values. Scripted commands in Do press and release keys, tilt, tap, and force hits or crashes
 * against named objects, so each test's order of steps is the order of play. With time fixed at
 * 1/60 s a frame, frame counts map to seconds: 60 frames make a second.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RunTests : Game
{
	/// <summary>
	/// Gives null once the player object is gone, as after a crash waiting on a revive.
	/// </summary>
	private static GameObject Player => Engine.Objects.FirstOrDefault(go => go.tag == "Player");

	private static int Count(string name) => Engine.Objects.Count(go => go.name == name);

	[Fact]
	public void CityRunFliesForwardBanksThenSlidesAndBoostsWhileHeld()
	{
		Start("City");
		// Ten frames move the player to z -965 and score 50, 5 points a frame.
		Do("frames 10");
		Assert.Equal(-965, Player.transform.position.z, 3);
		Assert.Equal(50, Stats.score);
		// Forty frames of RightArrow bank the player to z at most -0.25, after which the bank
		// holds still while x still grows by more than 0.75 a frame.
		Do("down RightArrow", "frames 40");
		Quaternion banked = Player.transform.rotation;
		Assert.True(banked.z <= -0.25f);
		float x = Player.transform.position.x;
		Do("frames 1");
		Assert.Equal(banked.z, Player.transform.rotation.z);
		Assert.True(Player.transform.position.x - x > 0.75f);
		// Holding plays Close and speeds the player: one frame now gives 7 points instead of 5 and
		// more than 3.5 units of z, and releasing restores movespeed to 3.5.
		Do("up RightArrow", "hold");
		Assert.Contains("Player: Animation.Play(Close)", printed);
		float z = Player.transform.position.z, score = Stats.score;
		Do("frames 1");
		Assert.Equal(7, Stats.score - score);
		Assert.True(Player.transform.position.z - z > 3.5f);
		Do("release");
		Assert.Equal(3.5f, CityMovement.movespeed);
	}

	[Fact]
	public void CityTiltSteersOnlyPastTheDeadZone()
	{
		Start("City");
		PlayerPrefs.SetFloat("as", 0.04f);
		// With the dead zone at 0.04, a tilt of -0.03 leaves the player level for 5 frames, and
		// -0.05 banks it.
		Do("tilt -0.03", "frames 5");
		Assert.Equal(0, Player.transform.rotation.z);
		Do("tilt -0.05");
		Assert.True(Player.transform.rotation.z > 0);
	}

	[Fact]
	public void MountainRunSpawnsTerrainAheadAndEndsOnGameover()
	{
		Start("SnowM");
		// The second terrain segment appears on frame 600, at z 8000, and a normal run spawns no
		// checkpoints.
		Do("frames 599");
		Assert.Equal(1, Engine.Objects.Count(go => go.name.StartsWith("mset")));
		Do("frames 1");
		GameObject[] segments = Engine.Objects.Where(go => go.name.StartsWith("mset")).ToArray();
		Assert.Equal(2, segments.Length);
		Assert.Equal(8000, segments[1].transform.position.z);
		Assert.Equal(0, Count("chkpt(Clone)"));
		Do("down LeftArrow", "frames 40");
		Assert.True(Player.transform.rotation.z >= 0.25f);
		Do("hit t", "frames 1");
		Assert.Equal("Gameover", Scene);
		Assert.Equal(Stats.score, Pref("LScore"));
	}

	[Fact]
	public void ShieldAbsorbsOneHitThenAHitWithNoReviveEndsTheRun()
	{
		Start("City");
		// Hitting s gives one shield and removes the pickup; the first c hit spends that shield
		// and the player lives, while the second ends the run with a saved best.
		Do("hit s");
		Assert.Equal(1, PCollision.sh);
		Assert.Equal(0, Count("s"));
		Do("hit c");
		Assert.NotNull(Player);
		Assert.Equal(0, PCollision.sh);
		Do("hit c", "frames 1");
		Assert.Equal("Gameover", Scene);
		Assert.True(Pref("CScore") > 0);
	}

	[Fact]
	public void PickupsDoubleTheScoreAndAddAirMiles()
	{
		Start("City");
		PlayerPrefs.SetFloat("mtimer", 1);
		// With mtimer at 1 the doubler lasts 20 s, as the 2x20 log shows: 1200 frames later m is
		// back to 0 and the x2 label is gone, and while it lasts a frame scores 10 instead of 5.
		Do("frames 1", "hit m");
		Assert.Contains("Debug.Log: 2x20", printed);
		float score = Stats.score;
		Do("frames 1");
		Assert.Equal(10, Stats.score - score);
		Do("hit am");
		Assert.Equal(5020, Stats.score - score);
		Assert.Equal(200.04f, PCollision.xp, 3);
		Do("frames 1200");
		Assert.Equal(0, PCollision.m);
		Assert.Empty(Texts("x2"));
	}

	[Fact]
	public void SavedShieldsAreSpentOneAtATimeBySpaceOrDoubleTap()
	{
		Start("City");
		PlayerPrefs.SetFloat("shield", 3);
		// Holding Space for 5 frames spends only one saved shield, 3 to 2.
		Do("down Space", "frames 5");
		Assert.Equal(2, Pref("shield"));
		Assert.Equal(1, PCollision.sh);
		// Taps 12 frames apart, 0.2 s, spend nothing; a third tap right after the second spends
		// one shield.
		Do("up Space", "hit c", "tap", "frames 12", "tap");
		Assert.Equal(2, Pref("shield"));
		Do("tap");
		Assert.Equal(1, Pref("shield"));
		Assert.Equal(1, PCollision.sh);
	}

	[Fact]
	public void HudPausesResumesAndGoesHome()
	{
		Start("City");
		Do("frames 1");
		// While paused, and likewise after going to the background, the player does not move for 5
		// frames.
		Click("pause");
		Assert.Equal(1, Stats.p);
		float z = Player.transform.position.z;
		Do("frames 5");
		Assert.Equal(z, Player.transform.position.z);
		Assert.Equal(3, Texts("text").Length);
		Click("resume");
		Assert.Equal(0, Stats.p);
		Do("background");
		z = Player.transform.position.z;
		Do("frames 5");
		Assert.Equal(z, Player.transform.position.z);
		Assert.Single(Texts("resume"));
		Click("home");
		Assert.Equal("Home", Scene);
	}

	[Fact]
	public void CrashWithARevivePausesAndOffersReviveThenSkip()
	{
		Start("SnowM");
		PlayerPrefs.SetFloat("revive", 2);
		// With revives saved, a crash removes the player, pauses and shows *2; reviving spends
		// one, respawns the player with a shield and keeps scoring, and skip after the next crash
		// leads to Gameover with r at 0.
		Do("frames 10", "crash o");
		Assert.Null(Player);
		Assert.Equal(1, Stats.p);
		Assert.Equal(new[] { "*2" }, Texts("bigtext"));
		float score = Stats.score;
		Click("revive");
		Assert.Equal(1, Pref("revive"));
		Assert.Equal("Player(Clone)", Player.name);
		Assert.Equal(1, PCollision.sh);
		Assert.True(Stats.score > score);
		Do("crash b");
		Click("skip");
		Do("frames 1");
		Assert.Equal("Gameover", Scene);
		Assert.Equal(0, PCollision.r);
	}

	[Fact]
	public void TimeTrialCityRunEndsWhenItsTimeRunsOut()
	{
		Start("CityTT");
		Do("frames 1");
		Assert.Equal(1, TimeTrail.timetrail);
		// The time trial lasts 3600 frames, 60 s: after 3599 the scene is still CityTT, and 3
		// frames later it is Gameover with timetrail back to 0.
		Do("frames 3598");
		Assert.Equal("CityTT", Scene);
		Do("frames 3");
		Assert.Equal("Gameover", Scene);
		Assert.Equal(0, TimeTrail.timetrail);
	}

	[Fact]
	public void MountainTimeTrialSpawnsCheckpointsAndTheNextNormalRunIsNoTimeTrial()
	{
		Start("SnowMTT");
		PlayerPrefs.SetFloat("Snow", 1);
		PlayerPrefs.SetFloat("CScore", 1);
		Do("frames 600");
		Assert.Equal(1, Stats.TT);
		Assert.Equal(1, Count("chkpt(Clone)"));
		// After a time-trial Gameover, reaching SnowM through Home and the picker gives TT 0 and
		// no checkpoints.
		Do("crash t", "frames 1");
		Assert.Equal("Gameover", Scene);
		Click("Home");
		Click("arcade");
		Click("stheme");
		Assert.Equal("SnowM", Scene);
		Do("frames 600");
		Assert.Equal(0, Stats.TT);
		Assert.Equal(0, Count("chkpt(Clone)"));
	}

	[Fact]
	public void CityTutorialShowsHintsByDistanceRestartsOnACrashAndSkipsToTheCourse()
	{
		Start("TutCity");
		// The move hint shows at 115 frames and gives way to the city hint by 435; a crash
		// restarts TutCity with de at 0 and the player back at z -996.5.
		Do("frames 115");
		Assert.Single(Texts("move"));
		Do("frames 320");
		Assert.Empty(Texts("move"));
		Assert.Single(Texts("city"));
		Do("crash o");
		Assert.Equal("TutCity", Scene);
		Assert.Equal(0, Stats.de);
		Do("frames 1");
		Assert.Equal(-996.5f, Player.transform.position.z);
		Click("skip");
		Assert.Equal("City", Scene);
	}

	[Fact]
	public void MountainTutorialEndsOnTheChosenCourse()
	{
		Start("Landscape");
		PlayerPrefs.SetFloat("Green", 1);
		PlayerPrefs.SetFloat("tut", 1);
		Do("frames 1");
		Click("gtheme");
		Assert.Equal("TutLand", Scene);
		// The tutorial ends between frames 1186 and 1188 and loads GreenM, the course picked
		// before it.
		Do("frames 1186");
		Assert.Equal("TutLand", Scene);
		Do("frames 2");
		Assert.Equal("GreenM", Scene);
	}
}
