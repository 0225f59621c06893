/// <summary>
/// Plays short runs by tapping startgme and swiping. The tests check the runner's state, position
/// and velocity as printed by show Player, along with the track layout and the first-run hints
/// saved in prefs.
/// </summary>
public class RunTests
{
	[Fact]
	public void StartCollectCoinsThenSwipeIntoTheObstaclesLaneEndsTheRun()
	{
		// By 0.7 s in, 5 coins are collected. The right swipe then sends the runner into the
		// obstacles, where it stops dead at x 10–16.
		Run run = Run.Scene("Game", "", "tap startgme", "wait 0.7", "show", "swipe 300 300 200 0", "wait 1", "show Player", "show");
		Assert.Contains("text availableCoinsText: 5", run.After("show", 2));
		string runner = run.After("show Player");
		Assert.Contains("Dead=True", runner);
		Assert.Contains("velocity (0, 0, 0)", runner);
		Assert.InRange(run.Position("Player")[0], 10, 16);
	}

	[Fact]
	public void SwipesJumpRollAndChangeLaneWithinTheOuterLanes()
	{
		// A swipe with dy 200 jumps and one with dy -200 rolls. The -20 swipe is too short to
		// change lane, and the two -200 swipes end at x -17.
		Run run = Run.Scene("Game", "", "tap startgme", "wait 0.2", "swipe 300 300 0 200", "wait 0.2", "show Player", "wait 1.5",
			"swipe 300 300 0 -200", "wait 0.1", "show Player", "wait 1", "swipe 300 300 -20 0", "wait 0.3", "show Player",
			"swipe 300 300 -200 0", "swipe 300 300 -200 0", "wait 1", "show Player");
		Assert.Contains("Jump=True", run.After("show Player", 1));
		Assert.True(run.Position("Player", 1)[1] > 2);
		Assert.Contains("Roll=True", run.After("show Player", 2));
		Assert.Contains("LeftTurn=False", run.After("show Player", 3));
		Assert.Equal(0, run.Position("Player", 3)[0]);
		// Precision 0 compares whole numbers, so any value that rounds to -17 matches.
		Assert.Equal(-17, run.Position("Player", 4)[0], 0);
		Assert.Contains("Dead=False", run.After("show Player", 4));
	}

	[Fact]
	public void SlideObstacleSparesOnlyARollingRunnerAndBox005StopsIt()
	{
		Run standing = Run.Scene("Game", "", "tap startgme", "swipe 300 300 200 0", "wait 1", "show Player");
		// A standing runner is stopped by the slide obstacle at z 1290–1300.
		Assert.InRange(standing.Position("Player")[2], 1290, 1300);
		// Rolling 0.2 s after the lane change, the runner passes under the slide obstacle.
		Run rolling = Run.Scene("Game", "", "tap startgme", "swipe 300 300 200 0", "wait 0.2", "swipe 300 300 0 -200", "wait 0.5", "show Player");
		Assert.Contains("Dead=False", rolling.After("show Player"));
		// In the left lane, box005 stops the runner at z 1350–1360.
		Run box = Run.Scene("Game", "", "tap startgme", "swipe 300 300 -200 0", "wait 1.5", "show Player");
		Assert.Contains("Dead=True", box.After("show Player"));
		Assert.InRange(box.Position("Player")[2], 1350, 1360);
	}

	[Fact]
	public void TrackGroupsLeapfrogBy434AndTheRunnerSpeedsUp()
	{
		Run run = Run.Scene("Game", "", "tap startgme", "wait 5", "show TrackGroup1", "show Player", "wait 4", "show TrackGroup0", "show Player");
		// TrackGroup1 at 2269.13 and the later TrackGroup0 at 2703.13 differ by 434, while the
		// speed climbs from 101 to 104.
		Assert.Equal(2269.13f, run.Position("TrackGroup1")[2], 1);
		Assert.Contains("velocity (0, 0, 101)", run.After("show Player", 1));
		Assert.Equal(2703.13f, run.Position("TrackGroup0")[2], 1);
		Assert.Contains("velocity (0, 0, 104)", run.After("show Player", 2));
	}

	[Fact]
	public void ReviveReturnsTheRunnerToTheLastSavePointAndItRunsOn()
	{
		// Restart2 is called directly on the runner after it dies.
		Run run = Run.Scene("Game", "", "tap startgme", "wait 0.7", "swipe 300 300 200 0", "wait 1", "call Player Restart2", "show Player", "wait 1.5", "show Player");
		float[] back = run.Position("Player", 1);
		Assert.Equal(0, back[0]);
		// The save point is in the middle lane at z 1255–1265.
		Assert.InRange(back[2], 1255, 1265);
		Assert.Contains("Dead=False", run.After("show Player", 2));
		Assert.True(run.Position("Player", 2)[2] > back[2] + 100);
	}

	[Fact]
	public void TheFirstRunFromTheMenuPlaysTheHintsOnce()
	{
		string[] play = { "wait 2", "tap menuUGbtn", "wait 2", "tap upgPLAYbtn", "wait 10" };
		Run first = Run.Scene("Game", "", play);
		// The stored value includes its quotes.
		Assert.Equal("\"true\"", first.Prefs["IsAppStart"]);
		Assert.Contains("h1Count7", first.Output);
		// With IsAppStart already set, no hint counter is printed.
		Run again = Run.Scene("Game", "IsAppStart=\"true\"", play);
		Assert.DoesNotContain("h1Count", again.Output);
	}
}
