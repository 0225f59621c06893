/// <summary>
/// Checks the scene's moving props and scripted pieces, either by sampling them over time or by
/// invoking their methods directly with call.
/// </summary>
public class ScenePieceTests
{
	[Fact]
	public void RopeJarSwingsBetweenItsLimitsAndTheMovingOneGoesBackAndForth()
	{
		// 40 samples half a second apart cover 20 s of swinging and moving.
		string[] sample = Enumerable.Range(0, 40).SelectMany(i => new[] { "wait 0.5", "show RopeJar", "show RopeJarMoving" }).ToArray();
		Run run = Run.Scene("Game", "", sample);
		float[] swing = Enumerable.Range(1, 40).Select(i => run.Position("RopeJar", i, "angles")[2]).ToArray();
		float[] move = Enumerable.Range(1, 40).Select(i => run.Position("RopeJarMoving", i)[0]).ToArray();
		// The swing peaks within 5 degrees of ±60, and the moving jar travels between x 75–76 and
		// x 84–85.
		Assert.InRange(swing.Min(), -65, -55);
		Assert.InRange(swing.Max(), 55, 65);
		Assert.InRange(move.Min(), 75, 76);
		Assert.InRange(move.Max(), 84, 85);
	}

	[Fact]
	public void RingTurnsAndTyreFallsThroughLayerZeroOntoLayerEight()
	{
		Run run = Run.Scene("Game", "", "wait 3", "show Ring", "show Tyre");
		// After 3 s the ring's z angle is 90 times 0.03, which is 2.7.
		Assert.Equal(90 * 0.03f, run.Position("Ring", 1, "angles")[2], 1);
		// The tyre rests at height 1.5, with its spin capped at 50.
		Assert.Equal(1.5f, run.Position("Tyre")[1], 2);
		Assert.Contains("spin cap 50", run.After("show Tyre"));
	}

	[Fact]
	public void BulletDownsTheZombieWhichRisesFourSecondsLater()
	{
		// By 19 s the bullet has hit. The zombie is still down at 22 s and attacks again at 23.5
		// s.
		Run run = Run.Scene("Game", "", "wait 19", "show zombie", "wait 3", "show zombie", "wait 1.5", "show zombie");
		Assert.Contains("hurray.......", run.After("wait 19"));
		Assert.Contains("animation die\n  collider off", run.After("show zombie", 1));
		Assert.Contains("collider off", run.After("show zombie", 2));
		Assert.Contains("animation attack1\n  collider on", run.After("show zombie", 3));
	}

	[Fact]
	public void ThemeObjectsEachMoveToALaneKeepingHeightAndPlace()
	{
		Run run = Run.Scene("Game", "", "wait 0.2", "call ThemeObjects randomObjs", "show piece1", "show piece2", "show piece3");
		for (int i = 1; i <= 3; i++)
		{
			// Each piece's x minus 100 must be one of the lanes -11, 0 or 11.
			Assert.Contains(run.Position("piece" + i)[0] - 100, new float[] { -11, 0, 11 });
			// y and z stay as placed. For example, piece2 keeps y 2 and z 1280.
			Assert.Equal(new float[] { i, 1260 + i * 10 }, run.Position("piece" + i).Skip(1));
		}
	}

	[Fact]
	public void SwipeLabelNamesTheLongerAxis()
	{
		Run run = Run.Scene("Game", "", "wait 0.2", "swipe 100 600 30 -10", "show", "swipe 100 600 10 30", "show", "swipe 100 600 -10 -30", "show",
			"swipe 100 600 -30 10", "show", "swipe 100 600 20 20", "show");
		// The expected labels are (30, -10) Right, (10, 30) Up, (-10, -30) Down and (-30, 10)
		// Left. Equal sides, as in (20, 20), give Left.
		string[] labels = { "Right", "Up", "Down", "Left", "Left" };
		for (int i = 0; i < labels.Length; i++) Assert.EndsWith("text SwipeLabel: " + labels[i], run.After("show", i + 1).TrimEnd());
	}

	[Fact]
	public void BallOnLevelTwoAddsTwentyToTheSavedScore()
	{
		Run run = Run.Scene("Game", "Score=5", "wait 0.2", "call Ball ScoreOnDestroy", "call Ball ScoreOnDestroy");
		// 5 plus two calls of 20 each gives 45.
		Assert.Equal("45", run.Prefs["Score"]);
	}
}
