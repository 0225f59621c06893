/// <summary>
/// Checks that pause freezes the runner and that close, reset and home leave time running. Also
/// checks that the pause panel ignores taps while a web view is showing.
/// </summary>
public class PauseTests
{
	[Fact]
	public void PauseStopsTheRunnerAndCloseLetsItGoOn()
	{
		Run run = Run.Scene("Game", "", "tap startgme", "wait 0.5", "tap pause", "show Player", "wait 1", "swipe 300 300 -200 0", "show Player", "show reset",
			"tap closebutton", "wait 0.5", "show Player", "show pausePanel");
		// Both positions are taken while paused, a second apart with a swipe between them, so they
		// must be equal.
		float[] paused = run.Position("Player", 1), later = run.Position("Player", 2);
		Assert.Equal(paused, later);
		Assert.Contains("inset 144x144", run.After("show reset"));
		// After close, half a second of running must carry the runner more than 40 forward.
		Assert.True(run.Position("Player", 3)[2] > paused[2] + 40);
		Assert.Contains("pausePanel inactive", run.Output);
	}

	[Fact]
	public void ResetAndHomeLoadTheirScenesWithTimeRunning()
	{
		Run reset = Run.Scene("Game", "", "tap startgme", "wait 0.5", "tap pause", "tap reset", "show CharacterSelection", "wait 1", "show CharacterSelection");
		Assert.Contains("[level] characterSelection", reset.Output);
		Assert.NotEqual(reset.Position("CharacterSelection", 1), reset.Position("CharacterSelection", 2));
		Run home = Run.Scene("Game", "", "tap startgme", "wait 0.5", "tap pause", "tap home", "show Player", "wait 1", "show Player");
		// Game loads twice: once as the first scene and once when home reloads it.
		Assert.Equal(2, home.Count("[level] Game"));
		Assert.True(home.Position("Player", 2)[2] > home.Position("Player", 1)[2] + 50);
	}

	[Fact]
	public void ThePanelIgnoresTapsWhileTheMoreGamesViewShows()
	{
		// myStart shows the more-games view, so the close tap leaves the panel active.
		Run run = Run.Scene("Game", "", "tap startgme", "wait 0.5", "call WebView myStart", "tap pause", "wait 0.1", "tap closebutton", "show pausePanel");
		Assert.Contains("pausePanel active", run.After("show pausePanel"));
	}
}
