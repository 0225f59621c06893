/// <summary>
/// Ends a run by swiping into the obstacle lane. The tests check how the collected coins and the
/// best distance merge into the saved prefs, what the end screen shows, and which leaderboard and
/// achievement calls are printed.
/// </summary>
public class EndOfRunTests
{
	/// <summary>
	/// This script is shared by all three tests. The run collects 5 coins in 0.7 s before the
	/// swipe, and the last wait 1 after show makes sure nothing is added a second time.
	/// </summary>
	static readonly string[] run = { "wait 0.2", "tap startgme", "wait 0.7", "swipe 300 300 200 0", "wait 1", "show", "wait 1" };

	[Fact]
	public void AnEndedRunAddsItsCoinsOnceAndReportsTheBest()
	{
		Run end = Run.Scene("Game", "Coins=120 Distance=2500", run);
		string shown = end.After("show");
		// 120 saved plus 5 collected gives 125. The run's 296 is below the saved 2500, so the best
		// stays 2500.
		foreach (string text in new[] { "bestTxt: 2500", "Coins: 125", "distanceTxt: 296", "totalkeystext: 3", "availableCoinsText: 5" }) Assert.Contains("text " + text, shown);
		Assert.Equal("125", end.Prefs["Coins"]);
		Assert.Equal("2500", end.Prefs["Distance"]);
		Assert.Contains("[games] submitScore leaderboard_distance 2500", end.Output);
		Assert.Contains("[games] unlockAchievement achievement_first_run", end.Output);
		// Count matches every occurrence, so the 2000 achievement is expected exactly twice.
		Assert.Equal(2, end.Count("[games] unlockAchievement achievement_2000"));
		Assert.DoesNotContain("achievement_3000", end.Output);
	}

	[Fact]
	public void ABestOfExactly2000UnlocksNoSecondAchievement()
	{
		// A best of exactly 2000 unlocks nothing, so the threshold must be passed strictly.
		Run end = Run.Scene("Game", "Distance=2000", run);
		Assert.Contains("[games] unlockAchievement achievement_first_run", end.Output);
		Assert.DoesNotContain("achievement_2000", end.Output);
	}

	[Fact]
	public void WithNoSavedTotalsTheRunSetsThem()
	{
		Run end = Run.Scene("Game", "", run);
		Assert.Equal("5", end.Prefs["Coins"]);
		Assert.Equal("296", end.Prefs["Distance"]);
		Assert.Contains("text bestTxt: 296", end.After("show"));
	}
}
