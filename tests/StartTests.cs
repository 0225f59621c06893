/// <summary>
/// Starts each of the four scenes once and checks its first state and output. This includes the
/// replies to an unknown object and an unknown command, and that no run prints an exception.
/// </summary>
public class StartTests
{
	[Fact]
	public void EachSceneStartsThroughTheExample()
	{
		// A fresh game saves 3 keys and shows 0 coins.
		Run game = Run.Scene("Game", "", "wait 2", "show", "show Nobody", "jump", "show Player", "show Menu");
		Assert.Contains("text totalkeystext: 3", game.Output);
		Assert.Contains("text Coins: 0", game.Output);
		Assert.Equal("3", game.Prefs["Keys"]);
		Assert.Contains("no object Nobody", game.Output);
		Assert.Contains("unknown command: jump", game.Output);
		Assert.Contains("Player active position", game.Output);
		Assert.Contains("sound volume 0", game.After("show Menu"));

		// 300 coins is below every price. With no character tapped, play still loads LoadingScene
		// and then Game.
		Run selection = Run.Scene("characterSelection", "Coins=300", "wait 1", "show", "tap playOrBuys", "wait 1", "show");
		Assert.Contains("text TotalCoins: 300", selection.Output);
		Assert.Contains("[level] LoadingScene", selection.Output);
		Assert.Contains("scene Game", selection.Output);

		Run store = Run.Scene("StorePage", "", "wait 1", "show");
		Assert.Contains("scene StorePage", store.Output);
		Run settings = Run.Scene("settings", "", "wait 1", "show");
		Assert.Contains("scene settings", settings.Output);
		foreach (Run run in new[] { game, selection, store, settings }) Assert.DoesNotContain("[exception]", run.Output);
	}
}
