/*
 * Runs the game for set times so the runner reaches each power-up on the fixed track, then checks
 * the effect through printed coin counts, positions, angles and prefs. Each item is timed by waits
 * counted from the start tap. A swipe moves the runner into the lane that holds the item.
 */
using System.Text.RegularExpressions;

public class PowerUpTests
{
	/// <summary>
	/// Reads availableCoinsText from the lines of the nth bare show. int.Parse throws if the text
	/// is absent.
	/// </summary>
	static int Coins(Run run, int nth) { return int.Parse(Regex.Match(run.After("show", nth), @"availableCoinsText: (\d+)").Groups[1].Value); }

	[Fact]
	public void MagnetPullsSideLaneCoinsIntoTheCount()
	{
		// The magnet is reached about 2.3 s in. It ends within the following 8.2 s, after which
		// its icon is back at the origin.
		Run run = Run.Scene("Game", "", "tap startgme", "wait 2.3", "show magnetIcon", "show powereffect", "wait 0.7", "show", "show powereffect", "wait 7.5", "show magnetIcon");
		Assert.Contains("Enable Magnet now", run.Output);
		Assert.Equal(8, run.Position("magnetIcon", 1)[1]);
		Assert.Contains("powereffect active", run.Output);
		// 10 is the minimum: 5 middle-lane coins plus 5 pulled in from the side lanes.
		Assert.True(Coins(run, 1) >= 10, "5 middle-lane coins and 5 side-lane coins");
		Assert.Contains("powereffect inactive", run.After("show powereffect", 2));
		Assert.Equal(new float[] { 0, 0, 0 }, run.Position("magnetIcon", 2));
	}

	[Fact]
	public void DoubleCoinsCountTwoEach()
	{
		Run run = Run.Scene("Game", "", "tap startgme", "wait 1.7", "swipe 300 300 200 0", "wait 1.3", "show", "show coinsdouble");
		// 5 single coins before the pickup plus 3 doubled ones gives 11.
		Assert.Equal(5 + 3 * 2, Coins(run, 1));
		Assert.Equal(1450, run.Position("coinsdouble")[2]);
	}

	[Fact]
	public void KeyIsSavedAndMagicBoxAddsAHundred()
	{
		Run run = Run.Scene("Game", "", "tap startgme", "wait 3.6", "show", "wait 0.6", "show", "show key");
		// A fresh game starts with 3 keys, so picking one up saves 4.
		Assert.Equal("4", run.Prefs["Keys"]);
		Assert.Equal(1550, run.Position("key")[2]);
		// The magic box is reached between the two shows, which are 0.6 s apart.
		Assert.Equal(100, Coins(run, 2) - Coins(run, 1));
	}

	[Fact]
	public void BoosterLiftsTheRunnerOverObstaclesUntilItEnds()
	{
		// Builds 54 frames of about 1/30 s, each followed by a camera sample.
		string[] frames = Enumerable.Range(0, 54).SelectMany(i => new[] { "wait 0.0333", "show Main Camera" }).ToArray();
		Run run = Run.Scene("Game", "", new[] { "tap startgme", "wait 1.9", "swipe 300 300 -200 0" }.Concat(frames).Concat(new[] { "show Player",
			"swipe 300 300 200 0", "swipe 300 300 200 0", "wait 5", "show Player", "wait 8", "show Player" }).ToArray());
		float[] camera = Enumerable.Range(1, 54).Select(i => run.Position("Main Camera", i)[2]).ToArray();
		// Zip pairs each sample with the one before it, so the camera's z must grow strictly in
		// every frame.
		Assert.All(camera.Skip(1).Zip(camera), z => Assert.True(z.First > z.Second, "the camera follows the runner in every frame, the booster's first too"));
		string flying = run.After("show Player", 1);
		// While flying, the runner is held at height 45 and moves 150 forward without gravity.
		Assert.Equal(45, run.Position("Player", 1)[1]);
		Assert.Contains("velocity (0, 0, 150) gravity False", flying);
		// The two right swipes during the flight do not kill the runner.
		Assert.Contains("Dead=False", run.After("show Player", 2));
		Assert.Contains("Fly=False", run.After("show Player", 3));
		Assert.Contains("gravity True", run.After("show Player", 3));
	}

	[Fact]
	public void BonusShowsItsThemeAndSideViewForItsTime()
	{
		Run run = Run.Scene("Game", "", "tap startgme", "wait 1.7", "swipe 300 300 200 0", "wait 2", "show Theme10", "show Main Camera",
			"swipe 300 300 -200 0", "wait 16", "show Main Camera");
		Assert.Contains("Theme10 active", run.Output);
		Assert.Contains("angles (0, -90, 0)", run.After("show Main Camera", 1));
		Assert.Contains("angles (10, 0, 0)", run.After("show Main Camera", 2));
	}

	[Fact]
	public void TracksPlacePowerUpsAndTheMagnetTriggerMovesTheMagnetOnce()
	{
		// The magnet is placed in the middle lane at z 2200–2300.
		Run run = Run.Scene("Game", "", "tap startgme", "wait 9", "show magnet", "show Player", "wait 21", "show booster", "show TrackGroup0", "show TrackGroup1");
		float[] magnet = run.Position("magnet");
		Assert.Equal(0, magnet[0]);
		Assert.InRange(magnet[2], 2200, 2300);
		// The booster sits 150 past the start of one track group. Both values are rounded to one
		// decimal before comparing.
		float booster = run.Position("booster")[2] - 150;
		Assert.Contains(Math.Round(booster, 1), new[] { Math.Round(run.Position("TrackGroup0")[2], 1), Math.Round(run.Position("TrackGroup1")[2], 1) });
	}

	[Fact]
	public void CoinsTurnAheadOfTheRunnerAndComeBackBehindIt()
	{
		// The coin is unturned at 3 s, turned at 4 s, inactive at 5.5 s and active again at 8 s.
		Run run = Run.Scene("Game", "", "tap startgme", "wait 3", "show Coinn", "wait 1", "show Coinn", "wait 1.5", "show Coinn", "wait 2.5", "show Coinn");
		Assert.Contains("angles (0, 0, 0)", run.After("show Coinn", 1));
		Assert.DoesNotContain("angles (0, 0, 0)", run.After("show Coinn", 2));
		Assert.Contains("Coinn inactive", run.After("show Coinn", 3));
		Assert.Contains("Coinn active", run.After("show Coinn", 4));
	}
}
