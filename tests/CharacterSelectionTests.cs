/// <summary>
/// Drives the character selection scene through Run.Scene. Each test starts a fresh process from a
/// prefs string and a list of commands, then checks the printed output and the prefs file left
/// behind. Purchases are checked against coin totals and the unlocked count. Swipes, arrows and
/// buttons are checked against printed positions and scene loads.
/// </summary>
public class CharacterSelectionTests
{
	[Fact]
	public void BuyingTheThirdCharacterStartsTheGameWithIt()
	{
		// Starting with 30000 and buying Ch3 leaves 5000, so Ch3 costs 25000. The unlocked count
		// becomes 2, and play goes through LoadingScene into Game with Player3.
		Run run = Run.Scene("characterSelection", "Coins=30000", "wait 0.5", "show", "tap Ch3", "show playOrBuys", "tap playOrBuys", "wait 0.5");
		Assert.Contains("text TotalCoins: 30000", run.After("show"));
		Assert.Contains("material BuyButton", run.After("show playOrBuys"));
		Assert.Equal("5000", run.Prefs["Coins"]);
		Assert.Equal("2", run.Prefs["TotalUnlockedChars"]);
		Assert.Contains("[level] LoadingScene\n[level] Game", run.Output);
		Assert.Contains("[instantiate] Player3", run.Output);
	}

	[Fact]
	public void EachCharacterCostsItsPrice()
	{
		// These are the prices of Ch2 to Ch7 in order. Each loop run starts with exactly the
		// price, so a purchase must leave 0 coins and set the unlocked count to the character's
		// number minus one.
		int[] prices = { 10000, 25000, 50000, 100000, 200000, 300000 };
		for (int i = 0; i < prices.Length; i++)
		{
			Run run = Run.Scene("characterSelection", "Coins=" + prices[i], "wait 0.2", "tap Ch" + (i + 2), "tap playOrBuys", "wait 0.2");
			Assert.Equal("0", run.Prefs["Coins"]);
			Assert.Equal("" + (i + 1), run.Prefs["TotalUnlockedChars"]);
			Assert.Contains("[instantiate] Player" + (i + 2), run.Output);
		}
		// 24999 is one below Ch3's 25000, so nothing loads and the coins stay as they were.
		Run tooFew = Run.Scene("characterSelection", "Coins=24999", "wait 0.2", "tap Ch3", "tap playOrBuys", "wait 0.2");
		Assert.DoesNotContain("[level] LoadingScene", tooFew.Output);
		Assert.Equal("24999", tooFew.Prefs["Coins"]);
	}

	[Fact]
	public void AnUnlockedCharacterPlaysAgainFree()
	{
		// The space splits this into two prefs lines. With TotalUnlockedChars=2, Ch3 counts as
		// owned, so the button shows PlayButton and no coins are taken.
		Run run = Run.Scene("characterSelection", "Coins=30000 TotalUnlockedChars=2", "wait 0.2", "tap Ch3", "show playOrBuys", "tap playOrBuys", "wait 0.2");
		Assert.Contains("material PlayButton", run.After("show playOrBuys"));
		Assert.Equal("30000", run.Prefs["Coins"]);
		Assert.Contains("[instantiate] Player3", run.Output);
	}

	[Fact]
	public void SwipesStepTheSelectionUpToTheThird()
	{
		// Three left swipes come first, then one right swipe and one mostly vertical swipe (dx 20,
		// dy 200). Each show records the group's x.
		Run run = Run.Scene("characterSelection", "", "wait 0.2", "swipe 300 400 -200 0", "swipe 300 400 -200 0", "swipe 300 400 -200 0", "wait 1",
			"show CharacterSelection", "swipe 100 400 200 0", "swipe 100 400 20 200", "wait 1", "show CharacterSelection");
		// The last argument is a precision of one decimal place, so -1.5 matches any value that
		// rounds to it.
		Assert.Equal(-1.5f, run.Position("CharacterSelection", 1)[0], 1);
		Assert.Equal(-3, run.Position("CharacterSelection", 2)[0], 1);
	}

	[Fact]
	public void ArrowsSlideTheGroupAndButtonsLoadTheirScenes()
	{
		Run run = Run.Scene("characterSelection", "", "wait 0.2", "tap Nxt", "wait 0.5", "show CharGroup", "tap Prev", "wait 0.5", "show CharGroup", "tap StoreButton", "wait 0.2");
		// Nxt slides CharGroup to x -1, and Prev brings it back to 0.
		Assert.Equal(-1, run.Position("CharGroup", 1)[0]);
		Assert.Equal(0, run.Position("CharGroup", 2)[0]);
		Assert.Contains("[level] StorePage", run.Output);
		Assert.Contains("[level] Menu", Run.Scene("characterSelection", "", "wait 0.2", "tap home", "wait 0.2").Output);
	}
}
